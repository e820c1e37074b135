<%@ Page Language="C#" Inherits="CALDARIO.Admin.zh.Others.OtherTree" %>
<html>
<head><title>分类树</title><script type="text/javascript" src="../../js/tree.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:Literal ID="ShowScript" runat="server" />
</form>
</body>
</html>
