<%@ Control Language="C#" Inherits="CALDARIO.Module.OtherClass" %>
<ul id="otherclasstree"></ul>
<asp:Literal ID="ShowScript" runat="server" />
