<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.OtherIndex" %>
<%@ Register Src="~/Module/OtherClass.ascx" TagName="OtherClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/OtherList.ascx" TagName="OtherList" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:OtherClass ID="otherclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<uc:OtherList ID="otherlistmod" runat="server" />
</asp:Content>
