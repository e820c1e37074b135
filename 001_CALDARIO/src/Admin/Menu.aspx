<%@ Page Language="C#" Inherits="CALDARIO.Admin.Menu" %>
<html>
<head><title>管理菜单</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Right.aspx" target="main">系统信息</a> <a href="../Login/checkout.aspx" target="_top">退出</a></p>
<h4>SysSetting/AdminUser</h4>
<ul>
<li><a href="SysSetting/AdminUser/AddAdminUser.aspx" target="main">AddAdminUser</a></li>
<li><a href="SysSetting/AdminUser/AdminRoleList.aspx" target="main">AdminRoleList</a></li>
<li><a href="SysSetting/AdminUser/AdminUser.aspx" target="main">AdminUser</a></li>
<li><a href="SysSetting/AdminUser/RoleManger.aspx?CMD=New" target="main">RoleManger</a></li>
</ul>
<h4>SysSetting/Bottom</h4>
<ul>
<li><a href="SysSetting/Bottom/EditBottom.aspx" target="main">EditBottom</a></li>
</ul>
<h4>SysSetting/Comm</h4>
<ul>
<li><a href="SysSetting/Comm/WebComment.aspx" target="main">WebComment</a></li>
</ul>
<h4>SysSetting/FlashIndex</h4>
<ul>
<li><a href="SysSetting/FlashIndex/FlashList.aspx" target="main">FlashList</a></li>
<li><a href="SysSetting/FlashIndex/FlashManger.aspx?CMD=New" target="main">FlashManger</a></li>
</ul>
<h4>SysSetting/FontUser</h4>
<ul>
<li><a href="SysSetting/FontUser/FontRoleList.aspx" target="main">FontRoleList</a></li>
<li><a href="SysSetting/FontUser/FontRolesManger.aspx?CMD=New" target="main">FontRolesManger</a></li>
<li><a href="SysSetting/FontUser/FontUserList.aspx" target="main">FontUserList</a></li>
</ul>
<h4>SysSetting/FriendLink</h4>
<ul>
<li><a href="SysSetting/FriendLink/FriendLinksList.aspx" target="main">FriendLinksList</a></li>
<li><a href="SysSetting/FriendLink/FriendLinksManger.aspx?CMD=New" target="main">FriendLinksManger</a></li>
</ul>
<h4>SysSetting/Menu</h4>
<ul>
<li><a href="SysSetting/Menu/MenuList.aspx" target="main">MenuList</a></li>
<li><a href="SysSetting/Menu/MenuManger.aspx?CMD=New" target="main">MenuManger</a></li>
</ul>
<h4>SysSetting/Photo</h4>
<ul>
<li><a href="SysSetting/Photo/PhotoList.aspx" target="main">PhotoList</a></li>
<li><a href="SysSetting/Photo/PhotoManger.aspx?CMD=New" target="main">PhotoManger</a></li>
</ul>
<h4>SysSetting/QQ</h4>
<ul>
<li><a href="SysSetting/QQ/QQList.aspx" target="main">QQList</a></li>
</ul>
<h4>SysSetting/Vote</h4>
<ul>
<li><a href="SysSetting/Vote/VoteList.aspx" target="main">VoteList</a></li>
<li><a href="SysSetting/Vote/VoteManger.aspx?CMD=New" target="main">VoteManger</a></li>
</ul>
<h4>zh/Abouts</h4>
<ul>
<li><a href="zh/Abouts/AdminAbouts.aspx" target="main">AdminAbouts</a></li>
<li><a href="zh/Abouts/AdminEditAbouts.aspx?CMD=New" target="main">AdminEditAbouts</a></li>
</ul>
<h4>zh/Affiche</h4>
<ul>
<li><a href="zh/Affiche/AfficheManger.aspx" target="main">AfficheManger</a></li>
</ul>
<h4>zh/Down</h4>
<ul>
<li><a href="zh/Down/AddDownClass.aspx" target="main">AddDownClass</a></li>
<li><a href="zh/Down/AdminDownClass.aspx" target="main">AdminDownClass</a></li>
<li><a href="zh/Down/AdminDownComment.aspx" target="main">AdminDownComment</a></li>
<li><a href="zh/Down/AdminDownManger.aspx?CMD=New" target="main">AdminDownManger</a></li>
<li><a href="zh/Down/Down.aspx" target="main">Down</a></li>
</ul>
<h4>zh/New</h4>
<ul>
<li><a href="zh/New/AddNewClass.aspx" target="main">AddNewClass</a></li>
<li><a href="zh/New/AdminNewClass.aspx" target="main">AdminNewClass</a></li>
<li><a href="zh/New/AdminNewComment.aspx" target="main">AdminNewComment</a></li>
<li><a href="zh/New/AdminNewManger.aspx?CMD=New" target="main">AdminNewManger</a></li>
<li><a href="zh/New/News.aspx" target="main">News</a></li>
</ul>
<h4>zh/Others</h4>
<ul>
<li><a href="zh/Others/AdminOtherClass.aspx" target="main">AdminOtherClass</a></li>
<li><a href="zh/Others/AddOtherClass.aspx" target="main">AddOtherClass</a></li>
<li><a href="zh/Others/OtherList.aspx" target="main">OtherList</a></li>
<li><a href="zh/Others/OtherManger.aspx?CMD=New" target="main">OtherManger</a></li>
</ul>
<h4>zh/Products</h4>
<ul>
<li><a href="zh/Products/AddProClass.aspx" target="main">AddProClass</a></li>
<li><a href="zh/Products/AdminOrderList.aspx" target="main">AdminOrderList</a></li>
<li><a href="zh/Products/AdminProClass.aspx" target="main">AdminProClass</a></li>
<li><a href="zh/Products/AdminProComment.aspx" target="main">AdminProComment</a></li>
<li><a href="zh/Products/AdminProManager.aspx?CMD=New" target="main">AdminProManager</a></li>
<li><a href="zh/Products/Pro.aspx" target="main">Pro</a></li>
</ul>
<h4>en/Abouts</h4>
<ul>
<li><a href="en/Abouts/EnAdminAbouts.aspx" target="main">EnAdminAbouts</a></li>
<li><a href="en/Abouts/EnAdminEditAbouts.aspx?CMD=New" target="main">EnAdminEditAbouts</a></li>
</ul>
<h4>en/Affiche</h4>
<ul>
<li><a href="en/Affiche/EnAfficheManger.aspx" target="main">EnAfficheManger</a></li>
</ul>
<h4>en/Down</h4>
<ul>
<li><a href="en/Down/AddDownClass.aspx" target="main">AddDownClass</a></li>
<li><a href="en/Down/EnAdminDownClass.aspx" target="main">EnAdminDownClass</a></li>
<li><a href="en/Down/EnAmminDownManger.aspx?CMD=New" target="main">EnAmminDownManger</a></li>
<li><a href="en/Down/EnDown.aspx" target="main">EnDown</a></li>
</ul>
<h4>en/New</h4>
<ul>
<li><a href="en/New/EnAddNewClass.aspx" target="main">EnAddNewClass</a></li>
<li><a href="en/New/EnAdminNewClass.aspx" target="main">EnAdminNewClass</a></li>
<li><a href="en/New/EnAdminNewManger.aspx?CMD=New" target="main">EnAdminNewManger</a></li>
<li><a href="en/New/EnNews.aspx" target="main">EnNews</a></li>
</ul>
<h4>en/Others</h4>
<ul>
<li><a href="en/Others/EnAddOtherClass.aspx" target="main">EnAddOtherClass</a></li>
<li><a href="en/Others/EnAdminOtherClass.aspx" target="main">EnAdminOtherClass</a></li>
<li><a href="en/Others/EnOtherList.aspx" target="main">EnOtherList</a></li>
<li><a href="en/Others/EnOtherManger.aspx?CMD=New" target="main">EnOtherManger</a></li>
</ul>
<h4>en/Products</h4>
<ul>
<li><a href="en/Products/AddProClass.aspx" target="main">AddProClass</a></li>
<li><a href="en/Products/EnAdminOrderList.aspx" target="main">EnAdminOrderList</a></li>
<li><a href="en/Products/EnAdminProClass.aspx" target="main">EnAdminProClass</a></li>
<li><a href="en/Products/EnAdminProManager.aspx?CMD=New" target="main">EnAdminProManager</a></li>
<li><a href="en/Products/EnPro.aspx" target="main">EnPro</a></li>
</ul>
</form>
</body>
</html>
