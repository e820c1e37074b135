<%@ Control Language="C#" Inherits="CALDARIO.en.Module.OrderList" %>
<asp:Repeater ID="rporderlist" runat="server"><ItemTemplate>
<p><a href="EnOrderDetail.aspx?OrderNum=<%# Eval("OrderNum") %>"><%# Eval("OrderNum") %></a> <%# Eval("OPriceCount", "{0:f2}") %> <%# Eval("OrderDate") %> <%# ReturnState((int)Eval("OState")) %></p>
</ItemTemplate></asp:Repeater>
