<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ShowIntro" %>
<div><%= IntroContent %></div>
