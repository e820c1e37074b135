<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.Others.EnOtherManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<table>
<tr><td>分类</td><td><asp:HiddenField ID="HFOtherClassId" runat="server" /><asp:TextBox ID="EnOtherClassId_Input" runat="server" ReadOnly="true" /> <input type="button" value="选择分类" onclick="window.open('EnOtherTree.aspx?id=<%= HFOtherClassId.ClientID %>&amp;name=<%= EnOtherClassId_Input.ClientID %>')" /></td></tr>
<tr><td>标题</td><td><asp:TextBox ID="EnOtherTitle_Input" runat="server" /></td></tr>
<tr><td>关键字</td><td><asp:TextBox ID="EnOtherKey_Input" runat="server" /></td></tr>
<tr><td>描述</td><td><asp:TextBox ID="EnOtherDescp_Input" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>模板</td><td><asp:TextBox ID="EnOtherTPlath_Input" runat="server" /></td></tr>
<tr><td>添加时间</td><td><asp:TextBox ID="EnAddDate_Input" runat="server" /></td></tr>
<tr><td>内容</td><td><FCKeditorV2:FCKeditor ID="FCKOtherContent" runat="server" /></td></tr>
</table>
<table id="PostButton" runat="server"><tr runat="server"><td runat="server"><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</asp:Content>
