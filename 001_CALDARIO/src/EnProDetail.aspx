<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnProDetail" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ProClass.ascx" TagName="ProClass" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ProDetail.ascx" TagName="ProDetail" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="userloginmod" runat="server" />
<en:ProClass ID="proclassmod" runat="server" />
<asp:Literal ID="liad" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:ProDetail ID="prodetailmod" runat="server" />
</asp:Content>
