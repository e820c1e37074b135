<%@ Control Language="C#" Inherits="CALDARIO.Module.ProList" %>
<%@ Register TagPrefix="cc" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<div class="path"><%= ProClassPath %></div>
<asp:DataList ID="rpProList" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
<ItemTemplate><a href="ProDetail.aspx?ProId=<%# Eval("ID") %>"><img src="<%# Eval("ProSmallPic") %>" alt="" /><%# Eval("ProShortName") %></a> <%# Eval("ProPrice") %></ItemTemplate>
</asp:DataList>
<cc:AspNetPager ID="prolistpager" runat="server" OnPageChanged="prolistpager_changed" />
