<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.OrderList" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserCenterList.ascx" TagName="UserCenterList" TagPrefix="uc" %>
<%@ Register Src="~/Module/OrderList.ascx" TagName="OrderList" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:UserCenterList ID="usercenterlistmod" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<uc:OrderList ID="orderlistmod" runat="server" />
</asp:Content>
