<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.ProDetail" %>
<%@ Register Src="~/Module/ProClass.ascx" TagName="ProClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/ProDetail.ascx" TagName="ProDetail" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:ProClass ID="proclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<asp:Literal ID="liad" runat="server" />
<uc:ProDetail ID="prodetailmod" runat="server" />
</asp:Content>
