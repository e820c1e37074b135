<%@ Control Language="C#" Inherits="CALDARIO.en.Module.seachResult" %>
<%@ Register TagPrefix="webdiyer" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:DataList ID="rpProList" runat="server" RepeatColumns="4"><ItemTemplate>
<a href="EnProDetail.aspx?ProId=<%# Eval("ID") %>"><img src="<%# Eval("EnProSmallPic") %>" alt="" /><br /><%# Eval("EnProShortName") %></a><br /><%# Eval("EnProPrice", "{0:C}") %>
</ItemTemplate></asp:DataList>
<webdiyer:AspNetPager ID="prolistpager" runat="server" OnPageChanged="prolistpager_changed" />
<ul>
<asp:Repeater ID="rpNewList" runat="server"><ItemTemplate><li><a href="EnNewDetails.aspx?NewId=<%# Eval("ID") %>"><%# Eval("EnTitle") %></a><%# ReturnIsPic((int)Eval("EnIsPic")) %></li></ItemTemplate></asp:Repeater>
</ul>
<webdiyer:AspNetPager ID="newlistpager" runat="server" OnPageChanged="newlistpager_Changed" />
<ul>
<asp:Repeater ID="rpDownList" runat="server"><ItemTemplate><li><a href="EnDownDetail.aspx?DId=<%# Eval("ID") %>"><%# Eval("EnDName") %></a></li></ItemTemplate></asp:Repeater>
</ul>
<webdiyer:AspNetPager ID="downlistpager" runat="server" OnPageChanged="downlistpager_PageChanged" />
