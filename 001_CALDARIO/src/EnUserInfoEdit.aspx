<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnUserInfoEdit" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/UserCenterList.ascx" TagName="UserCenterList" TagPrefix="en" %>
<%@ Register Src="~/en/Module/UserInfoEdit.ascx" TagName="UserInfoEdit" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="userloginmod" runat="server" />
<en:UserCenterList ID="usercenterlistmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:UserInfoEdit ID="userinfoeditmod" runat="server" />
</asp:Content>
