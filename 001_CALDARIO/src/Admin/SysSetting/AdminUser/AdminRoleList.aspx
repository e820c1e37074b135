<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.AdminUser.AdminRoleList" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="RoleManger.aspx?CMD=New">添加角色</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="角色列表">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" />
<asp:HyperLinkField DataTextField="RoleName" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="RoleManger.aspx?CMD=List&amp;RoleId={0}" HeaderText="角色" />
<asp:BoundField DataField="RoleDiscp" HeaderText="说明" />
<asp:HyperLinkField Text="权限" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="AdminPremissionManger.aspx?RoleID={0}&amp;CMD=List" HeaderText="权限" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
