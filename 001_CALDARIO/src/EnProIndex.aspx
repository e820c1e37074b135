<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnProIndex" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ProClass.ascx" TagName="ProClass" TagPrefix="en" %>
<%@ Register Src="~/en/Module/NewPro.ascx" TagName="NewPro" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="userloginmod" runat="server" />
<en:ProClass ID="proclassmod" runat="server" />
<asp:Literal ID="liad" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:NewPro ID="newpromod" runat="server" />
</asp:Content>
