<%@ Control Language="C#" Inherits="CALDARIO.en.Module.UserLogin" %>
<asp:Button ID="btLogin" runat="server" Text="Login" OnClick="btLogin_Click" />
<asp:Button ID="btnRegister" runat="server" Text="Register" OnClick="btnRegister_Click" />
<asp:Button ID="btnPostMessage" runat="server" Text="Message" OnClick="btnPostMessage_Click" />
