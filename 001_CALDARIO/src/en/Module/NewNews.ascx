<%@ Control Language="C#" Inherits="CALDARIO.en.Module.NewNews" %>
<ul>
<asp:Repeater ID="rpNewNews" runat="server"><ItemTemplate><li><%# Eval("Title") %></li></ItemTemplate></asp:Repeater>
</ul>
