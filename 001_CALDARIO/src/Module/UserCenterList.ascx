<%@ Control Language="C#" Inherits="CALDARIO.Module.UserCenterList" %>
<ul class="usercenter">
<li><a href="UserInfo.aspx">用户信息</a></li>
<li><a href="UserInfoEdit.aspx">修改资料</a></li>
<li><a href="UserPwdEdit.aspx">修改密码</a></li>
<li><a href="ShoppingCart.aspx">购物车</a></li>
<li><a href="OrderList.aspx">我的订单</a></li>
</ul>
