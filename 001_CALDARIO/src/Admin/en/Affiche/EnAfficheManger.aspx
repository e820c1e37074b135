<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.Affiche.EnAfficheManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="公告">
<table>
<tr><td>标题</td><td><asp:TextBox ID="Title_Input" runat="server" /></td></tr>
<tr><td>添加时间</td><td><asp:TextBox ID="AddDate_Input" runat="server" /></td></tr>
<tr><td>公告内容</td><td><asp:TextBox ID="AContent_Input" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>公司简介</td><td><FCKeditorV2:FCKeditor ID="AboutUs_Input" runat="server" /></td></tr>
</table>
<table id="PostButton" runat="server"><tr runat="server"><td runat="server"><asp:Button ID="Button2" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
