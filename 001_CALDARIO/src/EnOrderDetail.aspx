<%@ Page Language="C#" Inherits="CALDARIO.EnOrderDetail" %>
<html>
<head id="Head1" runat="server"><title>Order Detail</title></head>
<body>
<form id="form1" runat="server">
<asp:Repeater ID="gvShoppingCart" runat="server"><ItemTemplate>
<p><%# GetProMessage((int)Eval("Product_Id"), 1) %> <%# GetProMessage((int)Eval("Product_Id"), 2) %> <%# Eval("Product_Num") %> <%# Eval("Price", "{0:f2}") %></p>
</ItemTemplate></asp:Repeater>
</form>
</body>
</html>
