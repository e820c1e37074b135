<%@ Page Language="C#" Inherits="CALDARIO.EnUserLogin" %>
<html>
<head id="Head1" runat="server"><title>Login</title><link id="Skin" runat="server" rel="stylesheet" type="text/css" /></head>
<body>
<form id="form1" runat="server">
<table id="loginbefore" runat="server"><tr><td>
User <asp:TextBox ID="tbloginname" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbloginname" ErrorMessage="*" />
Password <asp:TextBox ID="tbloginpwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbloginpwd" ErrorMessage="*" />
<asp:Button ID="ImageButton1" runat="server" Text="Login" OnClick="ImageButton1_Click" />
<a href="EnUserRegister.aspx">Register</a> <a href="EnBackPwd.aspx">Forgot password?</a>
</td></tr></table>
<table id="loginafer" runat="server"><tr><td>
Welcome, <asp:Label ID="lbusername" runat="server" />! <a href="EnUserInfo.aspx">My Account</a> <a href="EnUserLogin.aspx?Action=Out">Logout</a>
</td></tr></table>
</form>
</body>
</html>
