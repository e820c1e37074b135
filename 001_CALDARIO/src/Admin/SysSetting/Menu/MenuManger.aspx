<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.Menu.MenuManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="导航菜单">
<table>
<tr><td>菜单名称</td><td><asp:TextBox ID="Title_Input" runat="server" /></td></tr>
<tr><td>链接</td><td><asp:TextBox ID="Url_Input" runat="server" /></td></tr>
<tr><td>显示</td><td><asp:CheckBox ID="rdMState" runat="server" /></td></tr>
<tr><td>中文</td><td><asp:CheckBox ID="rdlanguage" runat="server" /></td></tr>
</table>
<table id="PostButton" runat="server"><tr runat="server"><td runat="server"><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
