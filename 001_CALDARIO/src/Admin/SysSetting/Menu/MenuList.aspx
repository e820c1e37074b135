<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.Menu.MenuList" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="MenuManger.aspx?CMD=New">添加菜单</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="导航菜单">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:HyperLinkField DataTextField="Title" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="MenuManger.aspx?CMD=List&amp;MId={0}" HeaderText="菜单" />
<asp:BoundField DataField="Url" HeaderText="链接" />
<asp:BoundField DataField="MState" HeaderText="显示" />
<asp:BoundField DataField="Mlanguage" HeaderText="中文" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem2" runat="server" Tab_Name="菜单排序">
<asp:ListBox ID="OrderByListItems" runat="server" SelectionMode="Multiple" />
<input type="button" value="上移" onclick="MoveItem(<%= OrderByListItems_UniqueID %>, -1)" />
<input type="button" value="下移" onclick="MoveItem(<%= OrderByListItems_UniqueID %>, 1)" />
<asp:Button ID="Button1" runat="server" Text="保存排序" OnClick="Button1_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
