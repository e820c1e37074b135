<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.Comm.Reply" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="回复留言">
<table>
<tr><td>标题</td><td><asp:TextBox ID="Title_Input" runat="server" ReadOnly="true" /></td></tr>
<tr><td>内容</td><td><asp:TextBox ID="Content_Input" runat="server" TextMode="MultiLine" ReadOnly="true" /></td></tr>
<tr><td>留言人</td><td><asp:TextBox ID="UserName_Input" runat="server" ReadOnly="true" /></td></tr>
<tr><td>Email</td><td><asp:TextBox ID="Email_Input" runat="server" ReadOnly="true" /></td></tr>
<tr><td>IP</td><td><asp:TextBox ID="UsserIp_Input" runat="server" ReadOnly="true" /></td></tr>
<tr><td>时间</td><td><asp:TextBox ID="AddDate_Input" runat="server" ReadOnly="true" /></td></tr>
<tr><td>回复</td><td><asp:TextBox ID="ReContent_Input" runat="server" TextMode="MultiLine" /></td></tr>
<tr id="PostButton" runat="server"><td colspan="2" runat="server"><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
