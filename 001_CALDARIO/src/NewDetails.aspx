<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.NewDetails" %>
<%@ Register Src="~/Module/NewClass.ascx" TagName="NewClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/NewDetail.ascx" TagName="NewDetail" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:NewClass ID="newclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<asp:Literal ID="liad" runat="server" />
<uc:NewDetail ID="newdetailmod" runat="server" />
</asp:Content>
