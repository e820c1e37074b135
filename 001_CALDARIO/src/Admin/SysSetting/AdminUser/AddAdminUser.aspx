<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.AdminUser.AddAdminUser" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="添加管理员">
<table>
<tr><td>角色</td><td><asp:DropDownList ID="drRole" runat="server" /></td></tr>
<tr><td>用户名</td><td><asp:TextBox ID="UserName_Input" runat="server" /></td></tr>
<tr><td>密码</td><td><asp:TextBox ID="PassWord_Input1" runat="server" TextMode="Password" /></td></tr>
<tr><td>确认密码</td><td><asp:TextBox ID="PassWord_Input2" runat="server" TextMode="Password" /></td></tr>
<tr id="PostButton" runat="server"><td colspan="2" runat="server"><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button2_Click" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
