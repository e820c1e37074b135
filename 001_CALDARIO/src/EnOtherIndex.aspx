<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnOtherIndex" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/OtherClass.ascx" TagName="OtherClass" TagPrefix="en" %>
<%@ Register Src="~/en/Module/OtherList.ascx" TagName="OtherList" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="userloginmod" runat="server" />
<en:OtherClass ID="otherclassmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:OtherList ID="otherlistmod" runat="server" />
</asp:Content>
