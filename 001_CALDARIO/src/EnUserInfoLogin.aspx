<%@ Page Language="C#" Inherits="CALDARIO.EnUserInfoLogin" %>
<%@ Register Src="~/en/Module/ShowLogin.ascx" TagName="ShowLogin" TagPrefix="en" %>
<html>
<head><title>Login</title></head>
<body>
<form id="form1" runat="server">
<en:ShowLogin ID="showloginmod" runat="server" />
</form>
</body>
</html>
