<%@ Page Language="C#" Inherits="CALDARIO.Admin.UploadPic" %>
<html>
<head><title>上传图片</title></head>
<body>
<form id="form1" runat="server">
<table>
  <tr id="TopTr" runat="server"><td runat="server">上传图片</td></tr>
  <tr><td><asp:FileUpload ID="UpPic" runat="server" /> <asp:Button ID="UpPicBt" runat="server" Text="上传" OnClick="UpPicBt_Click" /></td></tr>
</table>
</form>
</body>
</html>
