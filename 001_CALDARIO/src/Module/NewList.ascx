<%@ Control Language="C#" Inherits="CALDARIO.Module.NewList" %>
<%@ Register TagPrefix="cc" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<div class="path"><%= NewClassPath %></div>
<ul class="newlist">
<asp:Repeater ID="rpNewList" runat="server">
<ItemTemplate><li><a href="NewDetails.aspx?NewId=<%# Eval("ID") %>"><%# Eval("Title") %></a><%# ReturnIsPic((int)Eval("IsPic")) %> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
</asp:Repeater>
</ul>
<cc:AspNetPager ID="newlistpager" runat="server" OnPageChanged="newlistpager_Changed" />
