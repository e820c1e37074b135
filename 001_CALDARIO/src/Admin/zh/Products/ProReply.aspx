<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.zh.Products.ProReply" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="回复">
<table>
<tr><td>所属</td><td><asp:HiddenField ID="HFProId" runat="server" /><asp:Label ID="ProId_Input" runat="server" /></td></tr>
<tr><td>标题</td><td><asp:Label ID="NTitle_Input" runat="server" /></td></tr>
<tr><td>内容</td><td><asp:Label ID="PContent_Input" runat="server" /></td></tr>
<tr><td>用户</td><td><asp:Label ID="PUserName_Input" runat="server" /></td></tr>
<tr><td>Email</td><td><asp:Label ID="PEmail_Input" runat="server" /></td></tr>
<tr><td>IP</td><td><asp:Label ID="PUsserIp_Input" runat="server" /></td></tr>
<tr><td>时间</td><td><asp:Label ID="PAddDate_Input" runat="server" /></td></tr>
<tr><td>回复</td><td><asp:TextBox ID="PReContent_Input" runat="server" TextMode="MultiLine" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
<table id="PostButton" runat="server"><tr><td><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</asp:Content>
