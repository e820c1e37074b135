<%@ Page Language="C#" Inherits="CALDARIO.EnIfarmeRegister" %>
<html>
<head id="Head1" runat="server"><title>Register</title></head>
<body>
<form id="form1" runat="server">
<p>User name <input name="UserName_Input" /></p>
<p>Password <input type="password" name="PassWord_Input1" /> Confirm <input type="password" name="PassWord_Input2" /></p>
<p>Receiver <input name="Receiver_Input" /> Sex <select name="Sex_Input"><option value="1">Male</option><option value="0">Female</option></select></p>
<p>Question <input name="Question_Input" /> Answer <input name="Answer_Input" /></p>
<p>Company <input name="CompanyName_Input" /> Address <input name="UAdd_Input" /> Post code <input name="PostCode_Input" /></p>
<p>Phone <input name="Phone_Input" /> Mobile <input name="Mobile_Input" /> Fax <input name="Fax_Input" /></p>
<p>Home page <input name="HomePage_Input" /> Email <input name="Email_Input" /></p>
<p>Check code <asp:TextBox ID="imgcode" runat="server" /> <img src="CheckCode.aspx" alt="" /></p>
<p><asp:Button ID="btnPwdModify" runat="server" Text="Register" OnClick="btnPwdModify_Click" /></p>
</form>
</body>
</html>
