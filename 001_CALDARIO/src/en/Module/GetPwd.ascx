<%@ Control Language="C#" Inherits="CALDARIO.en.Module.GetPwd" %>
<p>User <asp:TextBox ID="txtUserName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtUserName" ErrorMessage="*" /></p>
<p>Question <asp:TextBox ID="txtQuestion" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtQuestion" ErrorMessage="*" /></p>
<p>Answer <asp:TextBox ID="txtAswer" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtAswer" ErrorMessage="*" /></p>
<p><asp:Button ID="btnPwdModify" runat="server" Text="Get password" OnClick="btnPwdModify_Click" /></p>
