<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.FriendLink.FriendLinksManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="友情链接">
<table>
<tr><td>网站名称</td><td><asp:TextBox ID="Title_Input" runat="server" /></td></tr>
<tr><td>图片</td><td><asp:TextBox ID="Pic_Input" runat="server" /> <input type="button" id="Buttonb" runat="server" value="上传" onclick="showPopWin('../../UploadPic.aspx', 400, 120, setPic)" /><script type="text/javascript">function setPic(v) { document.getElementById('<%= Pic_Input.ClientID %>').value = v.split('||')[0]; }</script></td></tr>
<tr><td>网址</td><td><asp:TextBox ID="Url_Input" runat="server" /></td></tr>
<tr><td>中文</td><td><asp:CheckBox ID="rdlanguage" runat="server" /></td></tr>
</table>
<table id="PostButton" runat="server"><tr runat="server"><td runat="server"><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
