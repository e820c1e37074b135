<%@ Page Language="C#" Inherits="CALDARIO.OrderDetail" %>
<html>
<head id="Head1" runat="server"><title>订单详细信息</title></head>
<body>
<form id="form1" runat="server">
<table class="orderdetail">
<tr><th>编号</th><th>商品</th><th>数量</th><th>单价</th></tr>
<asp:Repeater ID="gvShoppingCart" runat="server">
<ItemTemplate><tr><td><%# GetProMessage((int)Eval("Product_Id"), 1) %></td><td><%# GetProMessage((int)Eval("Product_Id"), 2) %></td>
<td><%# Eval("Product_Num") %></td><td><%# Eval("Price", "{0:f2}") %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>
