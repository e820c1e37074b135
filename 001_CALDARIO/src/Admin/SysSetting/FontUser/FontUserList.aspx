<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.FontUser.FontUserList" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="会员">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:HyperLinkField DataTextField="UserName" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="FontUserManger.aspx?CMD=List&amp;UserId={0}" HeaderText="用户名" SortExpression="UserName" />
<asp:TemplateField HeaderText="角色"><ItemTemplate><%# ReturnRoleName((int)Eval("RoleId")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="Email" HeaderText="Email" SortExpression="Email" />
<asp:BoundField DataField="LockUser" HeaderText="锁定" SortExpression="LockUser" />
<asp:BoundField DataField="RegDate" HeaderText="注册时间" SortExpression="RegDate" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged1" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
<asp:Button ID="Button1" runat="server" Text="锁定/解锁" OnClick="Button1_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
