<%@ Page Language="C#" Inherits="CALDARIO.Vote" %>
<html>
<head><title>投票结果</title></head>
<body>
<form id="form1" runat="server">
<h3><%= VoteTitle %></h3>
<p>共 <%= VoteNum %> 票</p>
<ul>
<asp:Repeater ID="rpvotelist" runat="server">
<ItemTemplate><li><%# Eval("Question") %> <span style="display:inline-block;height:10px;background:#c00;width:<%# ReturnWCount((int)Eval("Count")) %>px"></span> <%# Eval("Count") %></li></ItemTemplate>
</asp:Repeater>
</ul>
</form>
</body>
</html>
