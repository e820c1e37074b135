<%@ Control Language="C#" Inherits="CALDARIO.Module.AboutDetail" %>
<h1><%= AboutTitle %></h1>
<div class="content"><%= AboutContent %></div>
