<%@ Page Language="C#" Inherits="CALDARIO.EnVote" %>
<html>
<head><title>Vote</title></head>
<body>
<h3><%= VoteTitle %></h3>
<table>
<asp:Repeater ID="rpvotelist" runat="server"><ItemTemplate><tr><td><%# Eval("Question") %></td><td><span style="display:inline-block;height:10px;background:#c00;width:<%# ReturnWCount((int)Eval("Count")) %>px"></span> <%# Eval("Count") %></td></tr></ItemTemplate></asp:Repeater>
</table>
<p>Total: <%= VoteNum %></p>
</body>
</html>
