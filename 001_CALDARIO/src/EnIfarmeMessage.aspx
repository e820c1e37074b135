<%@ Page Language="C#" %>
<%@ Register Src="~/en/Module/Comment.ascx" TagName="Comment" TagPrefix="en" %>
<html>
<head runat="server"><title>Message</title></head>
<body>
<form id="form1" runat="server">
<en:Comment ID="commentmod" runat="server" />
</form>
</body>
</html>
