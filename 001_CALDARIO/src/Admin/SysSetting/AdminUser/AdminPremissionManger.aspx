<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.AdminUser.AdminPremissionManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="角色权限">
<p>角色: <asp:Label ID="RoleName_Txt" runat="server" /></p>
<table>
<tr><td>模块</td><td>浏览</td><td>添加</td><td>修改</td><td>删除</td></tr>
<asp:Repeater ID="Module_Main" runat="server" OnItemDataBound="Module_Main_ItemDataBound"><ItemTemplate>
<asp:Repeater ID="Module_Sub" runat="server" OnItemDataBound="Module_Sub_ItemDataBound"><ItemTemplate>
<tr><td><%# Eval("ModuleName") %> (<%# Eval("PageCode") %>)</td>
<td><asp:Literal ID="Lab2_Txt" runat="server" /></td><td><asp:Literal ID="Lab4_Txt" runat="server" /></td>
<td><asp:Literal ID="Lab8_Txt" runat="server" /></td><td><asp:Literal ID="Lab16_Txt" runat="server" /></td></tr>
</ItemTemplate></asp:Repeater>
</ItemTemplate></asp:Repeater>
<tr id="ButtonTr_End" runat="server" visible="false"><td colspan="5" runat="server"><asp:Button ID="Button1" runat="server" Text="保存权限" OnClick="Button1_Click" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
