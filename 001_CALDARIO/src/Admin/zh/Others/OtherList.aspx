<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.zh.Others.OtherList" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="OtherManger.aspx?CMD=New">添加信息</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="信息列表">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:HyperLinkField DataTextField="OtherTitle" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="OtherManger.aspx?CMD=List&amp;OtherId={0}" HeaderText="标题" SortExpression="OtherTitle" />
<asp:TemplateField HeaderText="分类" SortExpression="OtherClassId"><ItemTemplate><%# ReturnClassName((int)Eval("OtherClassId")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="AddDate" HeaderText="添加时间" SortExpression="AddDate" DataFormatString="{0:yyyy-MM-dd}" />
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
