<%@ Control Language="C#" Inherits="CALDARIO.en.Module.OtherList" %>
<%@ Register TagPrefix="webdiyer" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<p><%= OtherClassPath %></p>
<ul>
<asp:Repeater ID="rpOtherList" runat="server"><ItemTemplate><li><a href="EnOtherDetail.aspx?OId=<%# Eval("ID") %>"><%# Eval("EnOtherTitle") %></a> <%# Eval("EnAddDate", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater>
</ul>
<webdiyer:AspNetPager ID="otherlistpager" runat="server" OnPageChanged="otherlistpager_Changed" />
