<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.AdminUser.AdminUserManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="修改密码">
<table>
<tr><td>用户名</td><td><asp:Label ID="UserName_Input" runat="server" /></td></tr>
<tr><td>旧密码</td><td><asp:TextBox ID="PassWord_Old" runat="server" TextMode="Password" /></td></tr>
<tr><td>新密码</td><td><asp:TextBox ID="PassWord_New1" runat="server" TextMode="Password" /></td></tr>
<tr><td>确认新密码</td><td><asp:TextBox ID="PassWord_New2" runat="server" TextMode="Password" /></td></tr>
<tr id="PostButton" runat="server"><td colspan="2" runat="server"><asp:Button ID="Button1" runat="server" Text="修改密码" OnClick="Button2_Click" /></td></tr>
</table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem2" runat="server" Tab_Name="锁定">
<table>
<tr><td>锁定</td><td><asp:CheckBox ID="IsLock" runat="server" /></td></tr>
<tr id="PostButton1" runat="server"><td colspan="2" runat="server"><asp:Button ID="Button2" runat="server" Text="修改锁定" OnClick="Button2_Click1" /></td></tr>
</table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem3" runat="server" Tab_Name="角色">
<table>
<tr><td>角色</td><td><asp:DropDownList ID="drRole" runat="server" /></td></tr>
<tr id="PostButton2" runat="server"><td colspan="2" runat="server"><asp:Button ID="Button3" runat="server" Text="修改角色" OnClick="Button3_Click1" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
