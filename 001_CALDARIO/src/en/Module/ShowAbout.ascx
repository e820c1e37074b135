<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ShowAbout" %>
<%@ Register Src="~/en/Module/ShowIntro.ascx" TagName="ShowIntro" TagPrefix="en" %>
<en:ShowIntro ID="showintromod" runat="server" />
<ul>
<asp:Repeater ID="rpShowAbout" runat="server"><ItemTemplate><li><a href="EnAbout.aspx?AboutId=<%# Eval("ID") %>"><%# Eval("EnTitle") %></a></li></ItemTemplate></asp:Repeater>
</ul>
