<%@ Control Language="C#" Inherits="CALDARIO.en.Module.DownList" %>
<%@ Register TagPrefix="webdiyer" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<p><%= DownClassPath %> (<%= DownCount %>)</p>
<ul>
<asp:Repeater ID="rpDownList" runat="server"><ItemTemplate><li><a href="EnDownDetail.aspx?DId=<%# Eval("ID") %>"><%# Eval("EnDName") %></a> <%# Eval("EnAddDate", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater>
</ul>
<webdiyer:AspNetPager ID="downlistpager" runat="server" OnPageChanged="downlistpager_PageChanged" />
