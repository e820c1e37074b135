<%@ Control Language="C#" Inherits="CALDARIO.Module.Userregister" %>
<div class="register"><iframe src="IfarmeRegister.aspx" frameborder="0" width="100%" height="600"></iframe></div>
