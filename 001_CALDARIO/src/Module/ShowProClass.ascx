<%@ Control Language="C#" Inherits="CALDARIO.Module.ShowProClass" %>
<ul class="showproclass">
<asp:Repeater ID="rpProClass" runat="server">
<ItemTemplate><li><a href="ProList.aspx?ProClassId=<%# Eval("ID") %>"><%# Eval("ClassName") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
