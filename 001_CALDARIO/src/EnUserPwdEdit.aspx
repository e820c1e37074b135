<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnUserPwdEdit" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/UserCenterList.ascx" TagName="UserCenterList" TagPrefix="en" %>
<%@ Register Src="~/en/Module/UserPwdEdit.ascx" TagName="UserPwdEdit" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="userloginmod" runat="server" />
<en:UserCenterList ID="usercenterlistmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:UserPwdEdit ID="userpwdeditmod" runat="server" />
</asp:Content>
