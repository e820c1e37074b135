<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ShowLogin" %>
<iframe src="EnUserLogin.aspx" width="100%" frameborder="0"></iframe>
