<%@ Control Language="C#" Inherits="CALDARIO.Module.Vote" %>
<div class="vote">
<h3><%= VoteTitle %></h3>
<asp:Literal ID="liVote" runat="server" />
<asp:Button ID="imgvotebt" runat="server" Text="投票" OnClick="imgvotebt_Click" />
<a href="Vote.aspx" target="_blank">查看结果</a>
</div>
