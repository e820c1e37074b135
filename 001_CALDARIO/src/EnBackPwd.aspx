<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnBackPwd" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ProClass.ascx" TagName="ProClass" TagPrefix="en" %>
<%@ Register Src="~/en/Module/GetPwd.ascx" TagName="GetPwd" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="userloginmod" runat="server" />
<en:ProClass ID="proclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:GetPwd ID="getpwdmod" runat="server" />
</asp:Content>
