<%@ Control Language="C#" Inherits="CALDARIO.Module.ShowIntro" %>
<div class="intro"><%= IntroContent %></div>
