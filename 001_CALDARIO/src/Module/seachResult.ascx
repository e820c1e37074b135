<%@ Control Language="C#" Inherits="CALDARIO.Module.seachResult" %>
<%@ Register TagPrefix="cc" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<% if (seachtype == 1) { %>
<asp:DataList ID="rpProList" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
<ItemTemplate><a href="ProDetail.aspx?ProId=<%# Eval("ID") %>"><img src="<%# Eval("ProSmallPic") %>" alt="" /><%# Eval("ProShortName") %></a> <%# Eval("ProPrice") %></ItemTemplate>
</asp:DataList>
<cc:AspNetPager ID="prolistpager" runat="server" OnPageChanged="prolistpager_changed" />
<% } else if (seachtype == 2) { %>
<ul class="newlist">
<asp:Repeater ID="rpNewList" runat="server">
<ItemTemplate><li><a href="NewDetails.aspx?NewId=<%# Eval("ID") %>"><%# Eval("Title") %></a><%# ReturnIsPic((int)Eval("IsPic")) %> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
</asp:Repeater>
</ul>
<cc:AspNetPager ID="newlistpager" runat="server" OnPageChanged="newlistpager_Changed" />
<% } else if (seachtype == 3) { %>
<ul class="downlist">
<asp:Repeater ID="rpDownList" runat="server">
<ItemTemplate><li><a href="DownDetail.aspx?DId=<%# Eval("ID") %>"><%# Eval("DName") %></a> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
</asp:Repeater>
</ul>
<cc:AspNetPager ID="downlistpager" runat="server" OnPageChanged="downlistpager_PageChanged" />
<% } %>
