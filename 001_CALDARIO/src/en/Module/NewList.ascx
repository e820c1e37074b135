<%@ Control Language="C#" Inherits="CALDARIO.en.Module.NewList" %>
<%@ Register TagPrefix="webdiyer" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<p><%= NewClassPath %></p>
<ul>
<asp:Repeater ID="rpNewList" runat="server"><ItemTemplate><li><a href="EnNewDetails.aspx?NewId=<%# Eval("ID") %>"><%# Eval("EnTitle") %></a><%# ReturnIsPic((int)Eval("EnIsPic")) %> <%# Eval("EnAddDate", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater>
</ul>
<webdiyer:AspNetPager ID="newlistpager" runat="server" OnPageChanged="newlistpager_Changed" />
