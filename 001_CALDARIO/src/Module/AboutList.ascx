<%@ Control Language="C#" Inherits="CALDARIO.Module.AboutList" %>
<ul class="aboutlist">
<asp:Repeater ID="rpaboutlist" runat="server">
<ItemTemplate><li><a href="About.aspx?AboutId=<%# Eval("ID") %>"><%# Eval("Title") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
