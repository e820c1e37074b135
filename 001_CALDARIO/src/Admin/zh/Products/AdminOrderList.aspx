<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.zh.Products.AdminOrderList" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="订单列表">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:HyperLinkField DataTextField="OrderNum" DataNavigateUrlFields="OrderNum,ID" DataNavigateUrlFormatString="AdminOrderManger.aspx?OrderNum={0}&amp;OrderId={1}" HeaderText="订单号" SortExpression="OrderNum" />
<asp:BoundField DataField="OrderUserName" HeaderText="收货人" SortExpression="OrderUserName" />
<asp:BoundField DataField="OPriceCount" HeaderText="金额" SortExpression="OPriceCount" />
<asp:TemplateField HeaderText="状态" SortExpression="OState"><ItemTemplate><%# ReturnState((int)Eval("OState")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="OrderDate" HeaderText="下单时间" SortExpression="OrderDate" DataFormatString="{0:yyyy-MM-dd}" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
