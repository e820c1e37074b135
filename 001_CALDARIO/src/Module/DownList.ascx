<%@ Control Language="C#" Inherits="CALDARIO.Module.DownList" %>
<%@ Register TagPrefix="cc" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<div class="path"><%= DownClassPath %> (<%= DownCount %>)</div>
<ul class="downlist">
<asp:Repeater ID="rpDownList" runat="server">
<ItemTemplate><li><a href="DownDetail.aspx?DId=<%# Eval("ID") %>"><%# Eval("DName") %></a> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %> <%# Eval("Hits") %></li></ItemTemplate>
</asp:Repeater>
</ul>
<cc:AspNetPager ID="downlistpager" runat="server" OnPageChanged="downlistpager_PageChanged" />
