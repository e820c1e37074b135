<%@ Control Language="C#" Inherits="CALDARIO.en.Module.UserLogin" %>
<p>User <asp:TextBox ID="tbloginname" runat="server" /> Password <asp:TextBox ID="tbloginpwd" runat="server" TextMode="Password" /></p>
<asp:Button ID="btLogin" runat="server" Text="Login" OnClick="btLogin_Click" />
<asp:Button ID="btnRegister" runat="server" Text="Register" OnClick="btnRegister_Click" />
<asp:Button ID="btnPostMessage" runat="server" Text="Message" OnClick="btnPostMessage_Click" />
