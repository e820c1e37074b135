<%@ Control Language="C#" Inherits="CALDARIO.en.Module.QQ" %>
<ul>
<asp:Repeater ID="rpQQlist" runat="server"><ItemTemplate><li><a href="<%# RetrunHref((int)Eval("CType"), (string)Eval("Num")) %>"><img src="Images/QQ/<%# ReturnImgUrl((string)Eval("Skin"), (int)Eval("State"), (int)Eval("CType")) %>" alt="" /><%# Eval("AsName") %></a></li></ItemTemplate></asp:Repeater>
</ul>
