<%@ Control Language="C#" Inherits="CALDARIO.Module.Comment" %>
<ul class="comments">
<asp:Repeater ID="rpcommentlist" runat="server">
<ItemTemplate><li><b><%# Eval("Title") %></b> <%# Eval("UserName") %> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %><p><%# Eval("CContent") %></p><p><%# Eval("ReContent") %></p></li></ItemTemplate>
</asp:Repeater>
</ul>
<p>主题 <asp:TextBox ID="PTitle_Input" runat="server" MaxLength="100" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="PTitle_Input" ErrorMessage="*" /></p>
<p>用户名 <asp:TextBox ID="PUserName_Input" runat="server" MaxLength="20" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="PUserName_Input" ErrorMessage="*" /></p>
<p>Email <asp:TextBox ID="PEmail_Input" runat="server" MaxLength="100" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="PEmail_Input" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="PEmail_Input" ErrorMessage="Email 格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
<p>内容 <asp:TextBox ID="PContent_Input" runat="server" TextMode="MultiLine" Rows="5" Columns="40" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="PContent_Input" ErrorMessage="*" /></p>
<asp:Button ID="btSub" runat="server" Text="提交" OnClick="btSub_Click" />
