<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ProComment" %>
<asp:Repeater ID="rpcommentlist" runat="server"><ItemTemplate>
<div class="comment"><h4><%# Eval("PTitle") %></h4><p><%# Eval("PUserName") %> <%# Eval("PAddDate") %></p><p><%# Eval("PContent") %></p><p><%# Eval("PReContent") %></p></div>
</ItemTemplate></asp:Repeater>
<p>Title <input name="PTitle_Input" /></p>
<p>Name <input name="PUserName_Input" /></p>
<p>Email <input name="PEmail_Input" /></p>
<p>Content <textarea name="PContent_Input"></textarea></p>
<p><asp:Button ID="btSub" runat="server" Text="Submit" OnClick="btSub_Click" /></p>
