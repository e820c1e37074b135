<%@ Control Language="C#" Inherits="CALDARIO.Module.ProClass" %>
<ul id="proclasstree"></ul>
<asp:Literal ID="ShowScript" runat="server" />
