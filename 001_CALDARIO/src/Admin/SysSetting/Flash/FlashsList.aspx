<%@ Page Language="C#" Inherits="CALDARIO.Admin.SysSetting.Flash.FlashsList" %>
<html>
<head><title>Flash</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
