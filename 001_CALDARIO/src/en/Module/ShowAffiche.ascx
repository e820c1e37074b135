<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ShowAffiche" %>
<div><%= AfficheContent %></div>
