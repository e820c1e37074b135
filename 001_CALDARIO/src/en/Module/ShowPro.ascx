<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ShowPro" %>
<ul>
<asp:Repeater ID="rpshowprolist" runat="server"><ItemTemplate><li><a href="EnProDetail.aspx?ProId=<%# Eval("ID") %>"><img src="<%# Eval("EnProBigPic") %>" alt="" /><br /><%# Eval("EnProShortName") %></a></li></ItemTemplate></asp:Repeater>
</ul>
