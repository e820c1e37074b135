<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.ShoppingCart" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserCenterList.ascx" TagName="UserCenterList" TagPrefix="uc" %>
<%@ Register Src="~/Module/ShoppingCart.ascx" TagName="ShoppingCart" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="UserLoginMod" runat="server" />
<uc:UserCenterList ID="usercenterlistmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<uc:ShoppingCart ID="shoppingcartmod" runat="server" />
</asp:Content>
