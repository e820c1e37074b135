<%@ Control Language="C#" Inherits="CALDARIO.en.Module.AboutDetail" %>
<h2><%= AboutTitle %></h2>
<div><%= AboutContent %></div>
