<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.Products.EnAdminOrderList" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="列表">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:HyperLinkField DataTextField="OrderNum" DataNavigateUrlFields="ID,OrderNum" DataNavigateUrlFormatString="EnAdminOrderManger.aspx?OrderId={0}&amp;OrderNum={1}" HeaderText="OrderNum" SortExpression="OrderNum" />
<asp:BoundField DataField="OrderUserName" HeaderText="OrderUserName" SortExpression="OrderUserName" />
<asp:BoundField DataField="OPriceCount" HeaderText="OPriceCount" SortExpression="OPriceCount" />
<asp:TemplateField HeaderText="状态"><ItemTemplate><%# ReturnState((int)Eval("OState")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="OrderDate" HeaderText="OrderDate" SortExpression="OrderDate" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
