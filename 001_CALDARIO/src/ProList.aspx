<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.ProList" %>
<%@ Register Src="~/Module/ProClass.ascx" TagName="ProClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/ProList.ascx" TagName="ProList" TagPrefix="uc" %>
<%@ Register Src="~/Module/ShowProClass.ascx" TagName="ShowProClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:ProClass ID="proclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<asp:Literal ID="liad" runat="server" />
<uc:ShowProClass runat="server" />
<uc:ProList ID="prolistmod" runat="server" />
</asp:Content>
