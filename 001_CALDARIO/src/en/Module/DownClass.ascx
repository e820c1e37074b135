<%@ Control Language="C#" Inherits="CALDARIO.en.Module.DownClass" %>
<ul id="downclasstree"></ul>
<asp:Literal ID="ShowScript" runat="server" />
