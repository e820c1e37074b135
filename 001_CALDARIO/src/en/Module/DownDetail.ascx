<%@ Control Language="C#" Inherits="CALDARIO.en.Module.DownDetail" %>
<p><%= DownClassPath %></p>
<asp:Repeater ID="rpDownDetail" runat="server"><ItemTemplate>
<h2><%# Eval("EnDName") %></h2>
<p>Size: <%# Eval("EnFileSize") %> System: <%# Eval("EnDSystem") %> Language: <%# Eval("EnLanguage") %> Hits: <%# Eval("EnHits") %> Date: <%# Eval("EnAddDate", "{0:yyyy-MM-dd}") %></p>
<div><%# Eval("EnDContent") %></div>
<p><a href="<%# Eval("EnDownloadUrl") %>">Download</a></p>
</ItemTemplate></asp:Repeater>
