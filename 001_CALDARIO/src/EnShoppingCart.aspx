<%@ Page Language="C#" MasterPageFile="~/Master/EnDefault.Master" Inherits="CALDARIO.EnShoppingCart" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/UserCenterList.ascx" TagName="UserCenterList" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ShoppingCart.ascx" TagName="ShoppingCart" TagPrefix="en" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<en:UserLogin ID="UserLoginMod" runat="server" />
<en:UserCenterList ID="usercenterlistmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<en:ShoppingCart ID="shoppingcartmod" runat="server" />
</asp:Content>
