<%@ Page Language="C#" Inherits="CALDARIO.Admin.Right" %>
<html>
<head><title>系统信息</title></head>
<body>
<form id="form1" runat="server">
<asp:Literal ID="liInfo" runat="server" />
</form>
</body>
</html>
