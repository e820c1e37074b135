<%@ Control Language="C#" Inherits="CALDARIO.Module.OrderList" %>
<table class="orders">
<tr><th>订单号</th><th>总价</th><th>状态</th><th>日期</th></tr>
<asp:Repeater ID="rporderlist" runat="server">
<ItemTemplate><tr><td><a href="OrderDetail.aspx?OrderNum=<%# Eval("OrderNum") %>"><%# Eval("OrderNum") %></a></td><td><%# Eval("OPriceCount", "{0:f2}") %></td>
<td><%# ReturnState((int)Eval("OState")) %></td><td><%# Eval("OrderDate", "{0:yyyy-MM-dd}") %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
