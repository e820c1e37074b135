<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.FontUser.FontRoleList" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="FontRolesManger.aspx?CMD=New">添加角色</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="会员角色">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:HyperLinkField DataTextField="RoleName" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="FontRolesManger.aspx?CMD=List&amp;RoleId={0}" HeaderText="角色" />
<asp:BoundField DataField="Description" HeaderText="说明" />
<asp:BoundField DataField="IsDef" HeaderText="默认" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
