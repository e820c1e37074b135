<%@ Control Language="C#" Inherits="CALDARIO.Module.ShowLogin" %>
<div class="showlogin"><a href="UserInfoLogin.aspx">会员登录</a> <a href="UserRegister.aspx">会员注册</a></div>
