<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.zh.New.AdminNewComment" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="新闻评论">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:HyperLinkField DataTextField="NTitle" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="NewReply.aspx?CMD=List&amp;CommId={0}" HeaderText="标题" SortExpression="NTitle" />
<asp:TemplateField HeaderText="新闻" SortExpression="NNewId"><ItemTemplate><%# ReturnNewName((int)Eval("NNewId"), (int)Eval("NLanguang")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="NUserName" HeaderText="用户" SortExpression="NUserName" />
<asp:BoundField DataField="NAddDate" HeaderText="时间" SortExpression="NAddDate" DataFormatString="{0:yyyy-MM-dd}" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
