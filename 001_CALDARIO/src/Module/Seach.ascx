<%@ Control Language="C#" Inherits="CALDARIO.Module.Seach" %>
<div class="seach">
<asp:RadioButton ID="rdseachtype1" runat="server" GroupName="seachtype" Text="产品" Checked="true" />
<asp:RadioButton ID="rdseachtype2" runat="server" GroupName="seachtype" Text="新闻" />
<asp:RadioButton ID="rdseachtype3" runat="server" GroupName="seachtype" Text="下载" />
<asp:TextBox ID="keyword" runat="server" />
<asp:Button ID="bton" runat="server" Text="搜索" OnClick="bton_Click" />
</div>
