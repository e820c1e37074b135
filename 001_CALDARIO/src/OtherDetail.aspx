<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.OtherDetail" %>
<%@ Register Src="~/Module/OtherClass.ascx" TagName="OtherClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/OtherDetail.ascx" TagName="OtherDetail" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:OtherClass ID="otherclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<uc:OtherDetail ID="otherdetailmod" runat="server" />
</asp:Content>
