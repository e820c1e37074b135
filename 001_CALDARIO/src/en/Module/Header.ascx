<%@ Control Language="C#" Inherits="CALDARIO.en.Module.Header" %>
<ul class="menu">
<asp:Repeater ID="rpMenulist" runat="server"><ItemTemplate><li><a href="<%# Eval("Url") %>"><%# Eval("Title") %></a></li></ItemTemplate></asp:Repeater>
</ul>
