<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ShoppingCart" %>
<asp:Repeater ID="rpcartlist" runat="server" OnItemCommand="rpcartlist_ItemCommand" OnItemDataBound="rpcartlist_ItemDataBound"><ItemTemplate>
<p><%# Eval("ProName") %> <asp:Label ID="lbPrice" runat="server" Text='<%# DecToString((decimal)Eval("Price")) %>' />
<asp:TextBox ID="tbcount" runat="server" Text='<%# Eval("ProCount") %>' /> <%# DecToString((decimal)Eval("ProCountPrice")) %>
<asp:HiddenField ID="HFcartid" runat="server" Value='<%# Eval("ID") %>' /><asp:HiddenField ID="HFid" runat="server" Value='<%# Eval("ProId") %>' />
<asp:LinkButton ID="lbdel" runat="server" CommandArgument='<%# Eval("ID") %>' Text="Delete" /></p>
</ItemTemplate></asp:Repeater>
<p>Kinds <%= ProKind %> Items <%= ProCount %> Total <%= DecToString(PriceCount) %></p>
<p><asp:Button ID="updatecount" runat="server" Text="Update" OnClick="updatecount_Click1" />
<asp:Button ID="clearcount" runat="server" Text="Clear" OnClick="clearcount_Click" />
<asp:Button ID="orderbt" runat="server" Text="Order" OnClick="orderbt_Click" /></p>
