<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.NewIndex" %>
<%@ Register Src="~/Module/HotNews.ascx" TagName="HotNews" TagPrefix="uc" %>
<%@ Register Src="~/Module/NewClass.ascx" TagName="NewClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/NewList.ascx" TagName="NewList" TagPrefix="uc" %>
<%@ Register Src="~/Module/NewNews.ascx" TagName="NewNews" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:NewClass ID="newclassmod" runat="server" />
<uc:HotNews runat="server" />
<uc:NewNews runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<asp:Literal ID="liad" runat="server" />
<uc:NewList ID="newlistmod" runat="server" />
</asp:Content>
