<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.New.EnAdminNewClass" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="EnAddNewClass.aspx">添加分类</a> <a href="EnAdminOrderByNewClass.aspx?EnNewClassID=0">排序顶级分类</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="新闻分类">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView1_RowCreated" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField HeaderText="分类名称"><ItemTemplate><asp:Literal ID="LitFirst" runat="server" /><a href='EnAdminEditNewClass.aspx?EnNewClassID=<%# Eval("ID") %>'><%# Eval("EnClassName") %></a></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="上级分类"><ItemTemplate><%# ReturnClassName((int)Eval("EnClassParentId")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="EnClassOrder" HeaderText="顺序" />
<asp:TemplateField HeaderText="操作"><ItemTemplate><a href='EnAddNewClass.aspx?EnNewClassID=<%# Eval("ID") %>'>添加子分类</a> <a href='EnAdminOrderByNewClass.aspx?EnNewClassID=<%# Eval("ID") %>'>子分类排序</a></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
