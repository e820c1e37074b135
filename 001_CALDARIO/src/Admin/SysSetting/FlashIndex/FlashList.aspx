<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.FlashIndex.FlashList" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<a href="FlashManger.aspx?CMD=New">添加图片</a>
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="首页Flash">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:HyperLinkField DataTextField="PicTitle" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="FlashManger.aspx?CMD=List&amp;FlashId={0}" HeaderText="标题" />
<asp:TemplateField HeaderText="图片"><ItemTemplate><img src='<%# ReturnImgSrc((string)Eval("PicUrl")) %>' alt="" height="40" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="PicHref" HeaderText="链接" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
