<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.SeachResult" %>
<%@ Register Src="~/Module/ProClass.ascx" TagName="ProClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/Seach.ascx" TagName="Seach" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<%@ Register Src="~/Module/seachResult.ascx" TagName="seachResult" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:Seach ID="seachmod" runat="server" />
<uc:ProClass ID="proclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<uc:seachResult ID="seachresultmod" runat="server" />
</asp:Content>
