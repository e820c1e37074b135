<%@ Control Language="C#" Inherits="CALDARIO.en.Module.Comment" %>
<asp:Repeater ID="rpcommentlist" runat="server"><ItemTemplate>
<div class="comment"><h4><%# Eval("Title") %></h4><p><%# Eval("UserName") %> <%# Eval("AddDate") %></p><p><%# Eval("CContent") %></p><p><%# Eval("ReContent") %></p></div>
</ItemTemplate></asp:Repeater>
<p>Title <asp:TextBox ID="PTitle_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="PTitle_Input" ErrorMessage="*" /></p>
<p>Name <asp:TextBox ID="PUserName_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="PUserName_Input" ErrorMessage="*" /></p>
<p>Email <asp:TextBox ID="PEmail_Input" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="PEmail_Input" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="PEmail_Input" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="*" /></p>
<p>Content <asp:TextBox ID="PContent_Input" runat="server" TextMode="MultiLine" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="PContent_Input" ErrorMessage="*" /></p>
<p><asp:Button ID="btSub" runat="server" Text="Submit" OnClick="btSub_Click" /></p>
