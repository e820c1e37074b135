<%@ Page Language="C#" Inherits="CALDARIO.UserLogin" %>
<html>
<head><title>会员登录</title><link id="Skin" runat="server" rel="stylesheet" type="text/css" /></head>
<body>
<form id="form1" runat="server">
<table id="loginbefore" runat="server">
<tr><td>用户名 <asp:TextBox ID="tbloginname" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbloginname" ErrorMessage="*" /></td></tr>
<tr><td>密码 <asp:TextBox ID="tbloginpwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbloginpwd" ErrorMessage="*" /></td></tr>
<tr><td><asp:Button ID="ImageButton1" runat="server" Text="登录" OnClick="ImageButton1_Click" />
<a href="UserRegister.aspx" target="_parent">注册</a> <a href="BackPwd.aspx" target="_parent">找回密码</a></td></tr>
</table>
<table id="loginafer" runat="server">
<tr><td>欢迎您, <asp:Label ID="lbusername" runat="server" /></td></tr>
<tr><td><a href="UserInfo.aspx" target="_parent">用户中心</a> <a href="UserLogin.aspx?Action=Out">退出</a></td></tr>
</table>
</form>
</body>
</html>
