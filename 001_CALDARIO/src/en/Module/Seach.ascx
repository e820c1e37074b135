<%@ Control Language="C#" Inherits="CALDARIO.en.Module.Seach" %>
<asp:RadioButton ID="rdseachtype1" runat="server" GroupName="seachtype" Text="Products" Checked="true" />
<asp:RadioButton ID="rdseachtype2" runat="server" GroupName="seachtype" Text="News" />
<asp:RadioButton ID="rdseachtype3" runat="server" GroupName="seachtype" Text="Downloads" />
<asp:TextBox ID="keyword" runat="server" />
<asp:Button ID="bton" runat="server" Text="Search" OnClick="bton_Click" />
