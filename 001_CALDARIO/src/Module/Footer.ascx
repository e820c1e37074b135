<%@ Control Language="C#" Inherits="CALDARIO.Module.Footer" %>
<div class="footer"><asp:Literal ID="libottom" runat="server" /></div>
