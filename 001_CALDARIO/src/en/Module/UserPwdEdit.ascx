<%@ Control Language="C#" Inherits="CALDARIO.en.Module.UserPwdEdit" %>
<p>User <asp:Label ID="lblUserName" runat="server" /></p>
<p>Old password <asp:TextBox ID="txtValidateNum" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtValidateNum" ErrorMessage="*" /></p>
<p>New password <asp:TextBox ID="txtNewPwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtNewPwd" ErrorMessage="*" />
<asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="txtNewPwd" ErrorMessage="*" /></p>
<p>Confirm <asp:TextBox ID="txtPwdConfirm" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPwdConfirm" ErrorMessage="*" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtPwdConfirm" ControlToCompare="txtNewPwd" ErrorMessage="*" /></p>
<p><asp:Button ID="btnPwdModify" runat="server" Text="Change" OnClick="btnPwdModify_Click" /></p>
