<%@ Control Language="C#" Inherits="CALDARIO.Module.UserLogin" %>
<div class="userlogin"><iframe src="UserLogin.aspx" frameborder="0" scrolling="no"></iframe></div>
