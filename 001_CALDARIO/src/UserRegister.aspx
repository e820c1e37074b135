<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.UserRegister" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserCenterList.ascx" TagName="UserCenterList" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserRegister.ascx" TagName="Userregister" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:UserCenterList ID="usercenterlistmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<uc:Userregister ID="userregistermod" runat="server" />
</asp:Content>
