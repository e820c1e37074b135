<%@ Page Language="C#" Inherits="CALDARIO.IfarmeRegister" %>
<html>
<head><title>会员注册</title></head>
<body>
<form id="form1" runat="server">
<p>用户名 <input name="UserName_Input" maxlength="10" /></p>
<p>密码 <input name="PassWord_Input1" type="password" maxlength="10" /></p>
<p>确认密码 <input name="PassWord_Input2" type="password" maxlength="10" /></p>
<p>密码提示问题 <input name="Question_Input" maxlength="50" /></p>
<p>密码提示答案 <input name="Answer_Input" maxlength="50" /></p>
<p>收货人 <input name="Receiver_Input" maxlength="20" /></p>
<p>性别 <input name="Sex_Input" type="radio" value="1" checked="checked" />男 <input name="Sex_Input" type="radio" value="0" />女</p>
<p>公司名称 <input name="CompanyName_Input" maxlength="50" /></p>
<p>地址 <input name="UAdd_Input" maxlength="50" /></p>
<p>邮编 <input name="PostCode_Input" maxlength="10" /></p>
<p>电话 <input name="Phone_Input" maxlength="20" /></p>
<p>手机 <input name="Mobile_Input" maxlength="20" /></p>
<p>传真 <input name="Fax_Input" maxlength="20" /></p>
<p>主页 <input name="HomePage_Input" maxlength="50" /></p>
<p>Email <input name="Email_Input" maxlength="20" /></p>
<p>验证码 <asp:TextBox ID="imgcode" runat="server" /> <img src="CheckCode.aspx" alt="" /></p>
<p><asp:Button ID="btnPwdModify" runat="server" Text="注册" OnClick="btnPwdModify_Click" /></p>
</form>
</body>
</html>
