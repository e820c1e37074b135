<%@ Control Language="C#" Inherits="CALDARIO.Module.ShowAffiche" %>
<div class="affiche"><%= AfficheContent %></div>
