<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ShowNewList" %>
<ul>
<asp:Repeater ID="rpNewClass" runat="server"><ItemTemplate><li><a href="EnNewIndex.aspx?NewClassId=<%# Eval("ID") %>"><%# Eval("EnClassName") %></a></li></ItemTemplate></asp:Repeater>
</ul>
<div><asp:Literal ID="litIntroContent" runat="server" /></div>
<asp:Repeater ID="rpShowNewClassList" runat="server" OnItemDataBound="rpshownewclasslist_ItemDataBound"><ItemTemplate>
<h3><%# Eval("EnClassName") %></h3>
<ul>
<asp:Repeater ID="rpShowNewList" runat="server"><ItemTemplate><li><a href="EnNewDetails.aspx?NewId=<%# Eval("ID") %>"><%# Eval("EnTitle") %></a></li></ItemTemplate></asp:Repeater>
</ul>
</ItemTemplate></asp:Repeater>
