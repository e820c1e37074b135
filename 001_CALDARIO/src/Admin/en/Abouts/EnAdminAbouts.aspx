<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.Abouts.EnAdminAbouts" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="EnAdminEditAbouts.aspx?CMD=New">添加</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="列表">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:HyperLinkField DataTextField="EnTitle" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="EnAdminEditAbouts.aspx?CMD=List&amp;IDX={0}" HeaderText="EnTitle" SortExpression="EnTitle" />
<asp:BoundField DataField="EnAddDate" HeaderText="EnAddDate" SortExpression="EnAddDate" />
<asp:BoundField DataField="EnOrderBy" HeaderText="EnOrderBy" SortExpression="EnOrderBy" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged1" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem2" runat="server" Tab_Name="排序">
<asp:Label ID="CatListTitle" runat="server" /><br />
<asp:ListBox ID="OrderByListItems" runat="server" SelectionMode="Multiple" />
<input type="button" value="上移" onclick="MoveItem(<%= OrderByListItems_UniqueID %>,-1)" />
<input type="button" value="下移" onclick="MoveItem(<%= OrderByListItems_UniqueID %>,1)" />
<asp:Button ID="Button1" runat="server" Text="保存排序" OnClick="Button1_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
