<%@ Control Language="C#" Inherits="CALDARIO.Module.OtherList" %>
<%@ Register TagPrefix="cc" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<div class="path"><%= OtherClassPath %></div>
<ul class="otherlist">
<asp:Repeater ID="rpOtherList" runat="server">
<ItemTemplate><li><a href="OtherDetail.aspx?OId=<%# Eval("ID") %>"><%# Eval("OtherTitle") %></a> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
</asp:Repeater>
</ul>
<cc:AspNetPager ID="otherlistpager" runat="server" OnPageChanged="otherlistpager_Changed" />
