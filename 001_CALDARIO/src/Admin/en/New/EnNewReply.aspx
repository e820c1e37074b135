<%@ Page Language="C#" Inherits="CALDARIO.Admin.en.New.EnNewReply" %>
<html>
<head><title>回复</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
