<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.FontUser.FontRolesManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="会员角色">
<table>
<tr><td>角色名称</td><td><asp:TextBox ID="RoleName_Input" runat="server" /></td></tr>
<tr><td>说明</td><td><asp:TextBox ID="RoleDiscp_Input" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>默认角色</td><td><asp:CheckBox ID="isdef" runat="server" /></td></tr>
<tr id="PostButton" runat="server"><td colspan="2" runat="server"><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
