<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.AdminUser.AdminUser" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="AddAdminUser.aspx">添加管理员</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="管理员列表">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:HyperLinkField DataTextField="UserName" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="AdminUserManger.aspx?CMD=List&amp;AdminId={0}" HeaderText="用户名" SortExpression="UserName" />
<asp:TemplateField HeaderText="角色"><ItemTemplate><%# ReturnRoleName((int)Eval("RoleId")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="IsLock" HeaderText="锁定" SortExpression="IsLock" />
<asp:BoundField DataField="LastLoginTime" HeaderText="最后登录" SortExpression="LastLoginTime" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged1" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
