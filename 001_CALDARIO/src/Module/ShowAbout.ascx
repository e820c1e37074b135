<%@ Control Language="C#" Inherits="CALDARIO.Module.ShowAbout" %>
<ul class="showabout">
<asp:Repeater ID="rpShowAbout" runat="server">
<ItemTemplate><li><a href="About.aspx?AboutId=<%# Eval("ID") %>"><%# Eval("Title") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
