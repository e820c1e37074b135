<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.DownDetail" %>
<%@ Register Src="~/Module/DownClass.ascx" TagName="DownClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/DownDetail.ascx" TagName="DownDetail" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:DownClass ID="downclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<asp:Literal ID="liad" runat="server" />
<uc:DownDetail ID="downdetailmod" runat="server" />
</asp:Content>
