<%@ Page Language="C#" Inherits="CALDARIO.Login.Login" %>
<html>
<head><title>管理员登录</title></head>
<body>
<form id="form1" runat="server">
<p>用户名 <asp:TextBox ID="AdminName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="AdminName" ErrorMessage="*" /></p>
<p>密码 <asp:TextBox ID="Password" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Password" ErrorMessage="*" /></p>
<p>验证码 <asp:TextBox ID="CheckCode" runat="server" /> <img src="../CheckCode.aspx" alt="" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="CheckCode" ErrorMessage="*" /></p>
<p><asp:Button ID="btSub" runat="server" Text="登录" OnClick="btSub_Click" /></p>
</form>
</body>
</html>
