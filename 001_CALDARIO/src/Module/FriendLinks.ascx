<%@ Control Language="C#" Inherits="CALDARIO.Module.FriendLinks" %>
<ul class="friendlinks">
<asp:Repeater ID="rpFriendLinks" runat="server">
<ItemTemplate><li><a href="<%# Eval("Url") %>" target="_blank"><%# Eval("Title") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
