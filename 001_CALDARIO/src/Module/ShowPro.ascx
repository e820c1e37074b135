<%@ Control Language="C#" Inherits="CALDARIO.Module.ShowPro" %>
<ul class="showpro">
<asp:Repeater ID="rpshowprolist" runat="server">
<ItemTemplate><li><a href="ProDetail.aspx?ProId=<%# Eval("ID") %>"><img src="<%# Eval("ProBigPic") %>" alt="" /><%# Eval("ProShortName") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
