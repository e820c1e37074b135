<%@ Control Language="C#" Inherits="CALDARIO.en.Module.Footer" %>
<asp:Literal ID="lienbottom" runat="server" />
