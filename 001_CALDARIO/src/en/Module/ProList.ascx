<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ProList" %>
<%@ Register TagPrefix="webdiyer" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<%@ Register Src="~/en/Module/ShowProClass.ascx" TagName="ShowProClass" TagPrefix="en" %>
<p><%= ProClassPath %></p>
<en:ShowProClass ID="showproclassmod" runat="server" />
<asp:DataList ID="rpProList" runat="server" RepeatColumns="4"><ItemTemplate>
<a href="EnProDetail.aspx?ProId=<%# Eval("ID") %>"><img src="<%# Eval("EnProSmallPic") %>" alt="" /><br /><%# Eval("EnProShortName") %></a><br /><%# Eval("EnProPrice", "{0:C}") %>
</ItemTemplate></asp:DataList>
<webdiyer:AspNetPager ID="prolistpager" runat="server" OnPageChanged="prolistpager_changed" />
