<%@ Control Language="C#" Inherits="CALDARIO.en.Module.CreateOrder" %>
<p>Name <asp:TextBox ID="txtUserName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUserName" ErrorMessage="*" /></p>
<p>Address <asp:TextBox ID="txtUserAddress" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtUserAddress" ErrorMessage="*" /></p>
<p>Post code <asp:TextBox ID="txtUserPostCode" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtUserPostCode" ErrorMessage="*" /></p>
<p>Phone <asp:TextBox ID="txtUserTel" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtUserTel" ErrorMessage="*" /></p>
<p><asp:Button ID="bnOK" runat="server" Text="Submit order" OnClick="bnOK_Click" /></p>
