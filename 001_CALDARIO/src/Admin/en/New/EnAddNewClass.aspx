<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.New.EnAddNewClass" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="新闻分类">
<table>
<tr id="Tr1" runat="server"><td runat="server" colspan="2"><asp:Label ID="CatListTitle" runat="server" /></td></tr>
<tr id="TopTr" runat="server"><td runat="server">上级分类</td><td runat="server"><asp:HiddenField ID="HFClassID" runat="server" /><asp:TextBox ID="ClassParentName" runat="server" /></td></tr>
<tr id="Tr2" runat="server"><td runat="server">分类名称</td><td runat="server"><asp:TextBox ID="ClassName_Input" runat="server" /></td></tr>
<tr id="Tr3" runat="server"><td runat="server">模板</td><td runat="server"><asp:TextBox ID="ClassTpath_Input" runat="server" /></td></tr>
<tr id="Tr4" runat="server"><td runat="server">关键字</td><td runat="server"><asp:TextBox ID="ClassKey_Input" runat="server" /></td></tr>
<tr id="Tr5" runat="server"><td runat="server">描述</td><td runat="server"><asp:TextBox ID="ClassDescp_Input" runat="server" TextMode="MultiLine" /></td></tr>
<tr id="SubmitTr" runat="server"><td runat="server" colspan="2"><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
