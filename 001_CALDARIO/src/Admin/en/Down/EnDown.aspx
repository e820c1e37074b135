<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.Down.EnDown" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="EnAmminDownManger.aspx?CMD=New">添加</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="列表">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:HyperLinkField DataTextField="EnDName" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="EnAmminDownManger.aspx?CMD=List&amp;DownId={0}" HeaderText="EnDName" SortExpression="EnDName" />
<asp:TemplateField HeaderText="分类"><ItemTemplate><%# ReturnEnClassName((int)Eval("EnDClassID")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="EnHits" HeaderText="EnHits" SortExpression="EnHits" />
<asp:BoundField DataField="EnAddDate" HeaderText="EnAddDate" SortExpression="EnAddDate" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
