<%@ Control Language="C#" Inherits="CALDARIO.Module.CreateOrder" %>
<p>收货人 <asp:TextBox ID="txtUserName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUserName" ErrorMessage="*" /></p>
<p>地址 <asp:TextBox ID="txtUserAddress" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtUserAddress" ErrorMessage="*" /></p>
<p>邮编 <asp:TextBox ID="txtUserPostCode" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtUserPostCode" ErrorMessage="*" /></p>
<p>电话 <asp:TextBox ID="txtUserTel" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtUserTel" ErrorMessage="*" /></p>
<asp:Button ID="bnOK" runat="server" Text="提交订单" OnClick="bnOK_Click" />
