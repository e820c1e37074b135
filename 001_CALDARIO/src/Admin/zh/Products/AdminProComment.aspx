<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.zh.Products.AdminProComment" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="产品评论">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:HyperLinkField DataTextField="PTitle" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="ProReply.aspx?CMD=List&amp;CommId={0}" HeaderText="标题" SortExpression="PTitle" />
<asp:TemplateField HeaderText="产品" SortExpression="ProId"><ItemTemplate><%# ReturnProName((int)Eval("ProId"), (int)Eval("PLanguang")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="PUserName" HeaderText="用户" SortExpression="PUserName" />
<asp:BoundField DataField="PAddDate" HeaderText="时间" SortExpression="PAddDate" DataFormatString="{0:yyyy-MM-dd}" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
