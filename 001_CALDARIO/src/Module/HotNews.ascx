<%@ Control Language="C#" Inherits="CALDARIO.Module.HotNews" %>
<ul class="hotnews">
<asp:Repeater ID="rpHotNews" runat="server">
<ItemTemplate><li><a href="NewDetails.aspx?NewId=<%# Eval("ID") %>"><%# Eval("Title") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
