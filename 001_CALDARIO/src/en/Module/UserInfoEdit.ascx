<%@ Control Language="C#" Inherits="CALDARIO.en.Module.UserInfoEdit" %>
<p>User <asp:Label ID="lbusername" runat="server" /> Registered <asp:Label ID="lbRegDate" runat="server" /> Points <asp:Label ID="lbjf" runat="server" /></p>
<p>Email <asp:TextBox ID="Email_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Email_Input" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="Email_Input" ValidationExpression="\S+@\S+\.\S+" ErrorMessage="*" /></p>
<p>Sex <asp:DropDownList ID="drSex" runat="server"><asp:ListItem Value="1">Male</asp:ListItem><asp:ListItem Value="0">Female</asp:ListItem></asp:DropDownList></p>
<p>Phone <asp:TextBox ID="Phone_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="Phone_Input" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="Phone_Input" ValidationExpression="[\d-]+" ErrorMessage="*" /></p>
<p>Post code <asp:TextBox ID="PostCode_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="PostCode_Input" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="PostCode_Input" ValidationExpression="\d+" ErrorMessage="*" /></p>
<p>Receiver <asp:TextBox ID="Receiver_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="Receiver_Input" ErrorMessage="*" /></p>
<p>Mobile <asp:TextBox ID="Mobile_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Mobile_Input" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="Mobile_Input" ValidationExpression="\d+" ErrorMessage="*" /></p>
<p>Fax <asp:TextBox ID="Fax_Input" runat="server" /></p>
<p>Company <asp:TextBox ID="CompanyName_Input" runat="server" /></p>
<p>Address <asp:TextBox ID="UAdd_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="UAdd_Input" ErrorMessage="*" /></p>
<p><asp:Button ID="btsub" runat="server" Text="Save" OnClick="btsub_Click" /></p>
