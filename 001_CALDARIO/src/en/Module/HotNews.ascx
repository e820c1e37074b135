<%@ Control Language="C#" Inherits="CALDARIO.en.Module.HotNews" %>
<ul>
<asp:Repeater ID="rpHotNews" runat="server"><ItemTemplate><li><%# Eval("Title") %></li></ItemTemplate></asp:Repeater>
</ul>
