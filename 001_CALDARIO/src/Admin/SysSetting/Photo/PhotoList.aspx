<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.Photo.PhotoList" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="PhotoManger.aspx?CMD=New">添加图片</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="图片库">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:HyperLinkField DataTextField="PhotoName" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="PhotoManger.aspx?CMD=List&amp;PId={0}" HeaderText="名称" />
<asp:TemplateField HeaderText="图片"><ItemTemplate><img src='<%# ReturnImgSrc((string)Eval("PhotoPath")) %>' alt="" height="40" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="AddDate" HeaderText="时间" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
