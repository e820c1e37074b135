<%@ Control Language="C#" Inherits="CALDARIO.Module.Header" %>
<div class="header">
<a href="Default.aspx"><img src="<%= strLogoUrl %>" alt="" /></a>
<ul>
<asp:Repeater ID="rpMenulist" runat="server">
<ItemTemplate><li><a href="<%# Eval("Url") %>"><%# Eval("Title") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
</div>
