<%@ Control Language="C#" Inherits="CALDARIO.en.Module.Userregister" %>
<iframe src="EnIfarmeRegister.aspx" width="100%" height="600" frameborder="0"></iframe>
