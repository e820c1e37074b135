<%@ Control Language="C#" Inherits="CALDARIO.en.Module.Vote" %>
<h4><%= VoteTitle %></h4>
<asp:Literal ID="liVote" runat="server" />
<asp:Button ID="imgvotebt" runat="server" Text="Vote" OnClick="imgvotebt_Click" /> <a href="EnVote.aspx">Results</a>
