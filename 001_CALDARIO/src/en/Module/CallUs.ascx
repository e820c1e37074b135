<%@ Control Language="C#" Inherits="CALDARIO.en.Module.CallUs" %>
<p>Tel: <%= Phone %><br />Email: <%= Email %><br />Address: <%= Add %><br />Post: <%= Post %></p>
