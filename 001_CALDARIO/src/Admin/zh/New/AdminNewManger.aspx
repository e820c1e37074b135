<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.zh.New.AdminNewManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="新闻">
<table>
<tr><td>分类</td><td><asp:HiddenField ID="HFClassId" runat="server" /><asp:TextBox ID="ClassId_Input" runat="server" ReadOnly="true" /> <input type="button" value="选择分类" onclick="window.open('NewTree.aspx?id=<%= HFClassId.ClientID %>&amp;name=<%= ClassId_Input.ClientID %>')" /></td></tr>
<tr><td>标题</td><td><asp:TextBox ID="Title_Input" runat="server" /></td></tr>
<tr><td>作者</td><td><asp:TextBox ID="Plusher_Input" runat="server" /></td></tr>
<tr><td>来源</td><td><asp:TextBox ID="NewSource_Input" runat="server" /></td></tr>
<tr><td>评论数</td><td><asp:TextBox ID="CommCount_Input" runat="server" /></td></tr>
<tr><td>属性</td><td><asp:CheckBox ID="IsFirst_Input" runat="server" />头条 <asp:CheckBox ID="IsHot_Input" runat="server" />热点 <asp:CheckBox ID="IsRec_Input" runat="server" />推荐 <asp:CheckBox ID="IsShowFont_Input" runat="server" />前台显示 <asp:CheckBox ID="IsTop_Input" runat="server" />置顶 <asp:CheckBox ID="IsPic_Input" runat="server" />图片</td></tr>
<tr><td>浏览权限</td><td><asp:Literal ID="LiNewRole" runat="server" /></td></tr>
<tr><td>排序</td><td><asp:TextBox ID="SortNum_Input" runat="server" /></td></tr>
<tr><td>模板</td><td><asp:TextBox ID="NewTpath_Input" runat="server" /></td></tr>
<tr><td>添加时间</td><td><asp:TextBox ID="AddDate_Input" runat="server" /></td></tr>
<tr><td>摘要</td><td><asp:TextBox ID="NewReContent_Input" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>内容</td><td><FCKeditorV2:FCKeditor ID="NewContent_Input" runat="server" /></td></tr>
</table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem3" runat="server" Tab_Name="图片">
<table>
<tr><td>图片</td><td><asp:TextBox ID="PhotoUrl_Input" runat="server" /> <input id="Buttonb" runat="server" type="button" value="上传图片" onclick="showPopWin('../../UploadPic.aspx', 400, 120, setPic)" /><script type="text/javascript">function setPic(v) { document.getElementById('<%= PhotoUrl_Input.ClientID %>').value = v.split('||')[0]; }</script></td></tr>
</table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem4" runat="server" Tab_Name="相关新闻">
<table>
<tr><td></td><td><cc1:MultiListBox ID="MultiListBox2" runat="server" /></td></tr>
</table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem5" runat="server" Tab_Name="相关产品">
<table>
<tr><td></td><td><cc1:MultiListBox ID="MultiListBox1" runat="server" /></td></tr>
</table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem6" runat="server" Tab_Name="SEO">
<table>
<tr><td>关键字</td><td><asp:TextBox ID="NewKey_Input" runat="server" /></td></tr>
<tr><td>描述</td><td><asp:TextBox ID="NewDesp_Input" runat="server" TextMode="MultiLine" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
<table id="PostButton" runat="server"><tr><td><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</asp:Content>
