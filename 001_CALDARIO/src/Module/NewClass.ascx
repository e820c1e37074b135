<%@ Control Language="C#" Inherits="CALDARIO.Module.NewClass" %>
<ul id="newclasstree"></ul>
<asp:Literal ID="ShowScript" runat="server" />
