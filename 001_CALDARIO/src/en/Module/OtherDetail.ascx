<%@ Control Language="C#" Inherits="CALDARIO.en.Module.OtherDetail" %>
<p><%= OtherClassPath %></p>
<h2><%= OtherTitle %></h2>
<p><%= AddDate %></p>
<div><asp:Literal ID="OtherContent" runat="server" /></div>
