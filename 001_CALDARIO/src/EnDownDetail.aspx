<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnDownDetail" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/DownClass.ascx" TagName="DownClass" TagPrefix="en" %>
<%@ Register Src="~/en/Module/DownDetail.ascx" TagName="DownDetail" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="userloginmod" runat="server" />
<en:DownClass ID="downclassmod" runat="server" />
<asp:Literal ID="liad" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:DownDetail ID="downdetailmod" runat="server" />
</asp:Content>
