<%@ Control Language="C#" Inherits="CALDARIO.en.Module.UserCenterList" %>
<ul class="usercenter">
<li><a href="EnUserInfo.aspx">My Account</a></li>
<li><a href="EnUserInfoEdit.aspx">Edit Profile</a></li>
<li><a href="EnUserPwdEdit.aspx">Change Password</a></li>
<li><a href="EnShoppingCart.aspx">Shopping Cart</a></li>
<li><a href="EnOrderList.aspx">My Orders</a></li>
<li><a href="EnUserLogin.aspx?Action=Out">Logout</a></li>
</ul>
