<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnNewDetails" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/NewClass.ascx" TagName="NewClass" TagPrefix="en" %>
<%@ Register Src="~/en/Module/NewDetail.ascx" TagName="NewDetail" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="userloginmod" runat="server" />
<en:NewClass ID="newclassmod" runat="server" />
<asp:Literal ID="liad" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:NewDetail ID="newdetailmod" runat="server" />
</asp:Content>
