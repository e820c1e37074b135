<%@ Control Language="C#" Inherits="CALDARIO.Module.ShowNewList" %>
<ul class="newclass">
<asp:Repeater ID="rpNewClass" runat="server">
<ItemTemplate><li><a href="NewIndex.aspx?NewClassId=<%# Eval("ID") %>"><%# Eval("ClassName") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
<div class="intro"><asp:Literal ID="litIntroContent" runat="server" /></div>
<asp:Repeater ID="rpShowNewClassList" runat="server" OnItemDataBound="rpshownewclasslist_ItemDataBound">
<ItemTemplate>
<h3><a href="NewIndex.aspx?NewClassId=<%# Eval("ID") %>"><%# Eval("ClassName") %></a></h3>
<ul>
<asp:Repeater ID="rpShowNewList" runat="server">
<ItemTemplate><li><a href="NewDetails.aspx?NewId=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
</asp:Repeater>
</ul>
</ItemTemplate>
</asp:Repeater>
