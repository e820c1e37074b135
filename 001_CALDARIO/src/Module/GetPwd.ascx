<%@ Control Language="C#" Inherits="CALDARIO.Module.GetPwd" %>
<p>用户名 <asp:TextBox ID="txtUserName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtUserName" ErrorMessage="*" /></p>
<p>密码提示问题 <asp:TextBox ID="txtQuestion" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtQuestion" ErrorMessage="*" /></p>
<p>密码提示答案 <asp:TextBox ID="txtAswer" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtAswer" ErrorMessage="*" /></p>
<asp:Button ID="btnPwdModify" runat="server" Text="找回密码" OnClick="btnPwdModify_Click" />
