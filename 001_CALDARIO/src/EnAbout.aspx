<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnAbout" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/AboutList.ascx" TagName="AboutList" TagPrefix="en" %>
<%@ Register Src="~/en/Module/AboutDetail.ascx" TagName="AboutDetail" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="userloginmod" runat="server" />
<en:AboutList ID="aboutlistmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:AboutDetail ID="aboutdetailmod" runat="server" />
</asp:Content>
