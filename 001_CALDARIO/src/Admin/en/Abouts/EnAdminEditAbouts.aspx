<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.Abouts.EnAdminEditAbouts" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="关于我们">
<table>
<tr id="Tr2" runat="server"><td runat="server">标题</td><td runat="server"><asp:TextBox ID="Title_Input" runat="server" /></td></tr>
<tr id="Tr3" runat="server"><td runat="server">模板</td><td runat="server"><asp:TextBox ID="Template_Input" runat="server" /></td></tr>
<tr id="Tr4" runat="server"><td runat="server">添加时间</td><td runat="server"><asp:TextBox ID="AddDate_Input" runat="server" /></td></tr>
<tr id="Tr5" runat="server"><td runat="server">内容</td><td runat="server"><FCKeditorV2:FCKeditor ID="AContent_Iput" runat="server" /></td></tr>
<tr id="SubmitTr" runat="server"><td runat="server" colspan="2"><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
