<%@ Control Language="C#" Inherits="CALDARIO.en.Module.OtherClass" %>
<ul id="otherclasstree"></ul>
<asp:Literal ID="ShowScript" runat="server" />
