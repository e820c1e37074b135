<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.DownIndex" %>
<%@ Register Src="~/Module/DownClass.ascx" TagName="DownClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/DownList.ascx" TagName="DownList" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:DownClass ID="downclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<asp:Literal ID="liad" runat="server" />
<uc:DownList ID="downlistmod" runat="server" />
</asp:Content>
