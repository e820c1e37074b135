<%@ Control Language="C#" Inherits="CALDARIO.en.Module.AboutList" %>
<%@ Register Src="~/en/Module/CallUs.ascx" TagName="CallUs" TagPrefix="en" %>
<ul>
<asp:Repeater ID="rpaboutlist" runat="server"><ItemTemplate><li><a href="EnAbout.aspx?AboutId=<%# Eval("ID") %>"><%# Eval("EnTitle") %></a></li></ItemTemplate></asp:Repeater>
</ul>
<en:CallUs ID="callusmod" runat="server" />
