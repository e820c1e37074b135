<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.zh.Down.AdminDownManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="下载">
<table>
<tr><td>分类</td><td><asp:HiddenField ID="HFClassID" runat="server" /><asp:TextBox ID="DClassID_Input" runat="server" ReadOnly="true" /> <input type="button" value="选择分类" onclick="window.open('DownTree.aspx?id=<%= HFClassID.ClientID %>&amp;name=<%= DClassID_Input.ClientID %>')" /></td></tr>
<tr><td>名称</td><td><asp:TextBox ID="DName_Input" runat="server" /></td></tr>
<tr><td>类别</td><td><asp:TextBox ID="Softclass_Input" runat="server" /></td></tr>
<tr><td>语言</td><td><asp:TextBox ID="Language_Input" runat="server" /></td></tr>
<tr><td>系统</td><td><asp:TextBox ID="DSystem_Input" runat="server" /></td></tr>
<tr><td>点击</td><td><asp:TextBox ID="Hits_Input" runat="server" /></td></tr>
<tr><td>模板</td><td><asp:TextBox ID="DTemplate_Input" runat="server" /></td></tr>
<tr><td>添加时间</td><td><asp:TextBox ID="AddDate_Input" runat="server" /></td></tr>
<tr><td>内容</td><td><FCKeditorV2:FCKeditor ID="DContent_Input" runat="server" /></td></tr>
</table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem2" runat="server" Tab_Name="文件">
<table>
<tr><td>图片</td><td><asp:TextBox ID="PhotoUrl_Input" runat="server" /> <input id="Buttonb" runat="server" type="button" value="上传图片" onclick="showPopWin('../../UploadPic.aspx', 400, 120, setPic)" /><script type="text/javascript">function setPic(v) { document.getElementById('<%= PhotoUrl_Input.ClientID %>').value = v.split('||')[0]; }</script></td></tr>
<tr><td>下载地址</td><td><asp:TextBox ID="DownloadUrl_Input" runat="server" /></td></tr>
<tr><td>大小</td><td><asp:TextBox ID="FileSize_Input" runat="server" /></td></tr>
</table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem3" runat="server" Tab_Name="SEO">
<table>
<tr><td>关键字</td><td><asp:TextBox ID="DKey_Input" runat="server" /></td></tr>
<tr><td>描述</td><td><asp:TextBox ID="DDescp_Input" runat="server" TextMode="MultiLine" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
<table id="PostButton" runat="server"><tr><td><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</asp:Content>
