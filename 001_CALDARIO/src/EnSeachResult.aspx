<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnSeachResult" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/Seach.ascx" TagName="Seach" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ProClass.ascx" TagName="ProClass" TagPrefix="en" %>
<%@ Register Src="~/en/Module/seachResult.ascx" TagName="seachResult" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="userloginmod" runat="server" />
<en:Seach ID="seachmod" runat="server" />
<en:ProClass ID="proclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:seachResult ID="seachresultmod" runat="server" />
</asp:Content>
