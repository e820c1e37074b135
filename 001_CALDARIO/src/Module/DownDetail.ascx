<%@ Control Language="C#" Inherits="CALDARIO.Module.DownDetail" %>
<div class="path"><%= DownClassPath %></div>
<asp:Repeater ID="rpDownDetail" runat="server">
<ItemTemplate>
<h1><%# Eval("DName") %></h1>
<ul>
<li>类别: <%# Eval("Softclass") %></li>
<li>语言: <%# Eval("Language") %></li>
<li>系统: <%# Eval("DSystem") %></li>
<li>大小: <%# Eval("FileSize") %></li>
<li>下载次数: <%# Eval("Hits") %></li>
<li>日期: <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li>
</ul>
<img src="<%# Eval("PhotoUrl") %>" alt="" />
<div class="content"><%# Eval("DContent") %></div>
<a href="<%# Eval("DownloadUrl") %>">下载</a>
</ItemTemplate>
</asp:Repeater>
