<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.UserInfoEdit" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserCenterList.ascx" TagName="UserCenterList" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserInfoEdit.ascx" TagName="UserInfoEdit" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:UserCenterList ID="usercenterlistmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<uc:UserInfoEdit ID="userinfoeditmod" runat="server" />
</asp:Content>
