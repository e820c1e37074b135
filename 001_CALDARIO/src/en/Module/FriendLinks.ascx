<%@ Control Language="C#" Inherits="CALDARIO.en.Module.FriendLinks" %>
<ul>
<asp:Repeater ID="rpFriendLinks" runat="server"><ItemTemplate><li><a href="<%# Eval("Url") %>"><%# Eval("Title") %></a></li></ItemTemplate></asp:Repeater>
</ul>
