<%@ Control Language="C#" Inherits="CALDARIO.Module.NewDetail" %>
<div class="path"><%= NewClassPath %></div>
<h1><%= NewTitle %></h1>
<p><%= NewAddDate %> <%= NewAutor %> <%= NewRcount %></p>
<div class="content"><asp:Literal ID="NewContent" runat="server" /></div>
