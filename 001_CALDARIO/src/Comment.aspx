<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.Comment" %>
<%@ Register Src="~/Module/Comment.ascx" TagName="Comment" TagPrefix="uc" %>
<%@ Register Src="~/Module/ProClass.ascx" TagName="ProClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:ProClass ID="proclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<uc:Comment ID="commentmod" runat="server" />
</asp:Content>
