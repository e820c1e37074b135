<%@ Control Language="C#" Inherits="CALDARIO.Module.NewNews" %>
<ul class="newnews">
<asp:Repeater ID="rpNewNews" runat="server">
<ItemTemplate><li><a href="NewDetails.aspx?NewId=<%# Eval("ID") %>"><%# Eval("Title") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
