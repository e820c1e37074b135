<%@ Control Language="C#" Inherits="CALDARIO.Module.OtherDetail" %>
<div class="path"><%= OtherClassPath %></div>
<h1><%= OtherTitle %></h1>
<p><%= AddDate %></p>
<div class="content"><asp:Literal ID="OtherContent" runat="server" /></div>
