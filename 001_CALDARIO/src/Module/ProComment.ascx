<%@ Control Language="C#" Inherits="CALDARIO.Module.ProComment" %>
<ul class="comments">
<asp:Repeater ID="rpcommentlist" runat="server">
<ItemTemplate><li><b><%# Eval("PTitle") %></b> <%# Eval("PUserName") %> <%# Eval("PAddDate", "{0:yyyy-MM-dd}") %><p><%# Eval("PContent") %></p><p><%# Eval("PReContent") %></p></li></ItemTemplate>
</asp:Repeater>
</ul>
<p>主题 <input name="PTitle_Input" type="text" /></p>
<p>用户名 <input name="PUserName_Input" type="text" /></p>
<p>Email <input name="PEmail_Input" type="text" /></p>
<p>内容 <textarea name="PContent_Input" rows="5" cols="40"></textarea></p>
<asp:Button ID="btSub" runat="server" Text="提交" OnClick="btSub_Click" />
