<%@ Page Language="C#" Inherits="CALDARIO.Admin.en.Products.EnProTree" %>
<html>
<head><title>分类</title></head>
<body>
<form id="form1" runat="server">
<asp:Literal ID="ShowScript" runat="server" />
</form>
</body>
</html>
