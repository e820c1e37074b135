<%@ Control Language="C#" Inherits="CALDARIO.Module.UserPwdEdit" %>
<p>用户名 <asp:Label ID="lblUserName" runat="server" /></p>
<p>原密码 <asp:TextBox ID="txtValidateNum" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtValidateNum" ErrorMessage="*" /></p>
<p>新密码 <asp:TextBox ID="txtNewPwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtNewPwd" ErrorMessage="*" />
<asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="txtNewPwd" ErrorMessage="*" /></p>
<p>确认新密码 <asp:TextBox ID="txtPwdConfirm" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPwdConfirm" ErrorMessage="*" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtPwdConfirm" ControlToCompare="txtNewPwd" ErrorMessage="两次密码不一致" /></p>
<asp:Button ID="btnPwdModify" runat="server" Text="修改" OnClick="btnPwdModify_Click" />
