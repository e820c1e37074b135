<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.zh.Products.Pro" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="AdminProManager.aspx?CMD=New">添加产品</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="产品列表">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:BoundField DataField="ProNum" HeaderText="编号" SortExpression="ProNum" />
<asp:HyperLinkField DataTextField="ProLongName" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="AdminProManager.aspx?CMD=List&amp;ProId={0}" HeaderText="名称" SortExpression="ProLongName" />
<asp:TemplateField HeaderText="分类" SortExpression="ProClassId"><ItemTemplate><%# ReturnClassName((int)Eval("ProClassId")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="ProPrice" HeaderText="价格" SortExpression="ProPrice" />
<asp:BoundField DataField="ProSortOrder" HeaderText="排序" SortExpression="ProSortOrder" />
<asp:BoundField DataField="ProAddDate" HeaderText="添加时间" SortExpression="ProAddDate" DataFormatString="{0:yyyy-MM-dd}" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem2" runat="server" Tab_Name="搜索">
标题 <asp:TextBox ID="Key_Input" runat="server" /> <asp:Button ID="Search" runat="server" Text="搜索" OnClick="Search_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
