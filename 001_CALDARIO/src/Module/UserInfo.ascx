<%@ Control Language="C#" Inherits="CALDARIO.Module.UserInfo" %>
<table id="loginafter" runat="server">
<tr><td>用户名</td><td><%= uey.UserName %></td></tr>
<tr><td>Email</td><td><%= uey.Email %></td></tr>
<tr><td>收货人</td><td><%= uey.Receiver %></td></tr>
<tr><td>公司名称</td><td><%= uey.CompanyName %></td></tr>
<tr><td>地址</td><td><%= uey.UAdd %></td></tr>
<tr><td>邮编</td><td><%= uey.PostCode %></td></tr>
<tr><td>电话</td><td><%= uey.Phone %></td></tr>
<tr><td>手机</td><td><%= uey.Mobile %></td></tr>
<tr><td>传真</td><td><%= uey.Fax %></td></tr>
<tr><td>积分</td><td><%= uey.UserJF %></td></tr>
<tr><td>注册时间</td><td><%= DataLayer.Common.formatDate(uey.RegDate) %></td></tr>
</table>
<table id="loginbefor" runat="server">
<tr><td>您还没有登录,请先登录。还不是会员? <a href="UserRegister.aspx">注册</a></td></tr>
</table>
