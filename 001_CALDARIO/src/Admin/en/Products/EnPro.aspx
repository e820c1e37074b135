<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.Products.EnPro" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="EnAdminProManager.aspx?CMD=New">添加</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="列表">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:HyperLinkField DataTextField="EnProLongName" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="EnAdminProManager.aspx?CMD=List&amp;EnProId={0}" HeaderText="EnProLongName" SortExpression="EnProLongName" />
<asp:BoundField DataField="EnProShortName" HeaderText="EnProShortName" SortExpression="EnProShortName" />
<asp:BoundField DataField="EnProNum" HeaderText="EnProNum" SortExpression="EnProNum" />
<asp:TemplateField HeaderText="分类"><ItemTemplate><%# ReturnEnClassName((int)Eval("EnProClassId")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="EnProPrice" HeaderText="EnProPrice" SortExpression="EnProPrice" />
<asp:BoundField DataField="EnProSortOrder" HeaderText="EnProSortOrder" SortExpression="EnProSortOrder" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
