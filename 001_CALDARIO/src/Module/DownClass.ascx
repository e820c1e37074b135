<%@ Control Language="C#" Inherits="CALDARIO.Module.DownClass" %>
<ul id="downclasstree"></ul>
<asp:Literal ID="ShowScript" runat="server" />
