<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.Products.EnAdminOrderManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="订单明细">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateField HeaderText="产品编号"><ItemTemplate><%# GetProMessage((int)Eval("Product_Id"), 1) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="产品"><ItemTemplate><%# GetProMessage((int)Eval("Product_Id"), 2) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="Product_Num" HeaderText="数量" />
<asp:BoundField DataField="Price" HeaderText="价格" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem2" runat="server" Tab_Name="处理订单">
<asp:RadioButton ID="rd1" runat="server" GroupName="OState" Text="等待确认" />
<asp:RadioButton ID="rd2" runat="server" GroupName="OState" Text="等待收货" />
<asp:RadioButton ID="rd3" runat="server" GroupName="OState" Text="收货成功" />
<asp:Button ID="Button1" runat="server" Text="处理" OnClick="Button1_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
