<%@ Page Language="C#" Inherits="CALDARIO.Admin.Default" %>
<html>
<head><title>管理后台</title></head>
<frameset cols="200,*">
  <frame name="menu" src="Menu.aspx" />
  <frame name="main" src="Right.aspx" />
</frameset>
</html>
