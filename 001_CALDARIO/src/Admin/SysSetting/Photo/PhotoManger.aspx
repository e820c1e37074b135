<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.Photo.PhotoManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="图片库">
<table>
<tr><td>名称</td><td><asp:TextBox ID="PhotoName_Input" runat="server" /></td></tr>
<tr><td>图片</td><td><asp:TextBox ID="PhotoPath_Input" runat="server" /> <input type="button" id="Buttonb" runat="server" value="上传" onclick="showPopWin('../../UploadPic.aspx', 400, 120, setPic)" /><script type="text/javascript">function setPic(v) { document.getElementById('<%= PhotoPath_Input.ClientID %>').value = v.split('||')[0]; }</script></td></tr>
<tr><td>链接</td><td><asp:TextBox ID="PhotoUrl_Input" runat="server" /></td></tr>
<tr><td>时间</td><td><asp:TextBox ID="AddDate_Input" runat="server" /></td></tr>
<tr><td>说明</td><td><asp:TextBox ID="PhotoDescp_Input" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<table id="PostButton" runat="server"><tr runat="server"><td runat="server"><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
