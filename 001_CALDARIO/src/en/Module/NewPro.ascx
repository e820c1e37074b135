<%@ Control Language="C#" Inherits="CALDARIO.en.Module.NewPro" %>
<asp:DataList ID="rpProList" runat="server" RepeatColumns="4"><ItemTemplate>
<a href="EnProDetail.aspx?ProId=<%# Eval("ID") %>"><img src="<%# Eval("EnProSmallPic") %>" alt="" /><br /><%# Eval("EnProShortName") %></a><br /><%# Eval("EnProPrice", "{0:C}") %>
</ItemTemplate></asp:DataList>
