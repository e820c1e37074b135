<%@ Control Language="C#" Inherits="CALDARIO.Module.CallUs" %>
<ul class="callus">
<li>电话: <%= Phone %></li>
<li>Email: <%= Email %></li>
<li>地址: <%= Add %></li>
<li>邮编: <%= Post %></li>
</ul>
