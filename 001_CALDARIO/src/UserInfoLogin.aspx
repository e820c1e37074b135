<%@ Page Language="C#" Inherits="CALDARIO.UserInfoLogin" %>
<html>
<head><title>会员登录</title></head>
<body>
<form id="form1" runat="server">
<iframe src="UserLogin.aspx" frameborder="0" scrolling="no"></iframe>
</form>
</body>
</html>
