<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.ProIndex" %>
<%@ Register Src="~/Module/HotPro.ascx" TagName="HotPro" TagPrefix="uc" %>
<%@ Register Src="~/Module/NewPro.ascx" TagName="NewPro" TagPrefix="uc" %>
<%@ Register Src="~/Module/ProClass.ascx" TagName="ProClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:ProClass ID="proclassmod" runat="server" />
<uc:HotPro runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<asp:Literal ID="liad" runat="server" />
<uc:NewPro ID="newpromod" runat="server" />
</asp:Content>
