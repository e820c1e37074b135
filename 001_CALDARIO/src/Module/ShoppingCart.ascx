<%@ Control Language="C#" Inherits="CALDARIO.Module.ShoppingCart" %>
<table class="cart">
<tr><th>商品</th><th>单价</th><th>数量</th><th>小计</th><th></th></tr>
<asp:Repeater ID="rpcartlist" runat="server" OnItemCommand="rpcartlist_ItemCommand" OnItemDataBound="rpcartlist_ItemDataBound">
<ItemTemplate><tr><td><a href="ProDetail.aspx?ProId=<%# Eval("ProId") %>"><%# Eval("ProName") %></a>
<asp:HiddenField ID="HFid" runat="server" Value='<%# Eval("ProId") %>' /><asp:HiddenField ID="HFcartid" runat="server" Value='<%# Eval("ID") %>' /></td>
<td><asp:Label ID="lbPrice" runat="server" Text='<%# DecToString((decimal)Eval("Price")) %>' /></td>
<td><asp:TextBox ID="tbcount" runat="server" Text='<%# Eval("ProCount") %>' /></td>
<td><%# DecToString((decimal)Eval("ProCountPrice")) %></td>
<td><asp:LinkButton ID="lbdel" runat="server" CommandArgument='<%# Eval("ID") %>' Text="删除" /></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<p>商品种类 <%= ProKind %>, 商品数量 <%= ProCount %>, 总价 <%= DecToString(PriceCount) %></p>
<asp:Button ID="updatecount" runat="server" Text="更新数量" OnClick="updatecount_Click1" />
<asp:Button ID="clearcount" runat="server" Text="清空购物车" OnClick="clearcount_Click" />
<asp:Button ID="orderbt" runat="server" Text="生成订单" OnClick="orderbt_Click" />
