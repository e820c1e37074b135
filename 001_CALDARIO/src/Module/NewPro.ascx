<%@ Control Language="C#" Inherits="CALDARIO.Module.NewPro" %>
<asp:DataList ID="rpProList" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
<ItemTemplate><a href="ProDetail.aspx?ProId=<%# Eval("ID") %>"><img src="<%# Eval("ProSmallPic") %>" alt="" /><%# Eval("ProShortName") %></a> <%# Eval("ProPrice") %></ItemTemplate>
</asp:DataList>
