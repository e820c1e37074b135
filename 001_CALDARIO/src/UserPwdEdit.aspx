<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.UserPwdEdit" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserCenterList.ascx" TagName="UserCenterList" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserPwdEdit.ascx" TagName="UserPwdEdit" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="UserLoginMod" runat="server" />
<uc:UserCenterList ID="usercenterlistmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<uc:UserPwdEdit ID="userpwdeditmod" runat="server" />
</asp:Content>
