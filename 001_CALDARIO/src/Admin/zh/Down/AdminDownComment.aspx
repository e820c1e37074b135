<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.zh.Down.AdminDownComment" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="下载评论">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:HyperLinkField DataTextField="DTitle" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="DownReply.aspx?CMD=List&amp;CommId={0}" HeaderText="标题" SortExpression="DTitle" />
<asp:TemplateField HeaderText="下载" SortExpression="DId"><ItemTemplate><%# ReturnDownName((int)Eval("DId"), (int)Eval("DLanguage")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="DUserName" HeaderText="用户" SortExpression="DUserName" />
<asp:BoundField DataField="DAddDate" HeaderText="时间" SortExpression="DAddDate" DataFormatString="{0:yyyy-MM-dd}" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
