<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ShowProClass" %>
<ul>
<asp:Repeater ID="rpProClass" runat="server"><ItemTemplate><li><%# Eval("ClassName") %></li></ItemTemplate></asp:Repeater>
</ul>
