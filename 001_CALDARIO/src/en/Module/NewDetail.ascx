<%@ Control Language="C#" Inherits="CALDARIO.en.Module.NewDetail" %>
<p><%= NewClassPath %></p>
<h2><%= NewTitle %></h2>
<p><%= NewAddDate %> <%= NewAutor %> Views: <%= NewRcount %></p>
<div><asp:Literal ID="NewContent" runat="server" /></div>
