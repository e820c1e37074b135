<%@ Control Language="C#" Inherits="CALDARIO.Module.UserInfoEdit" %>
<p>用户名 <asp:Label ID="lbusername" runat="server" /></p>
<p>Email <asp:TextBox ID="Email_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Email_Input" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="Email_Input" ErrorMessage="Email 格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
<p>性别 <asp:DropDownList ID="drSex" runat="server"><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="0">女</asp:ListItem></asp:DropDownList></p>
<p>电话 <asp:TextBox ID="Phone_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="Phone_Input" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="Phone_Input" ErrorMessage="电话格式不正确" ValidationExpression="[\d-]+" /></p>
<p>注册时间 <asp:Label ID="lbRegDate" runat="server" /></p>
<p>邮编 <asp:TextBox ID="PostCode_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="PostCode_Input" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="PostCode_Input" ErrorMessage="邮编格式不正确" ValidationExpression="\d{6}" /></p>
<p>收货人 <asp:TextBox ID="Receiver_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="Receiver_Input" ErrorMessage="*" /></p>
<p>手机 <asp:TextBox ID="Mobile_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Mobile_Input" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="Mobile_Input" ErrorMessage="手机格式不正确" ValidationExpression="\d{11}" /></p>
<p>传真 <asp:TextBox ID="Fax_Input" runat="server" /></p>
<p>积分 <asp:Label ID="lbjf" runat="server" /></p>
<p>公司名称 <asp:TextBox ID="CompanyName_Input" runat="server" /></p>
<p>地址 <asp:TextBox ID="UAdd_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="UAdd_Input" ErrorMessage="*" /></p>
<asp:Button ID="btsub" runat="server" Text="修改" OnClick="btsub_Click" />
