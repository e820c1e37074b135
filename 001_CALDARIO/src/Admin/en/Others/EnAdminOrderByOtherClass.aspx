<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.Others.EnAdminOrderByOtherClass" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="信息分类排序">
<asp:Label ID="CatListTitle" runat="server" /><br />
<asp:ListBox ID="OrderByListItems" runat="server" SelectionMode="Multiple" />
<input type="button" value="上移" onclick="MoveItem(<%= OrderByListItems_UniqueID %>,-1)" />
<input type="button" value="下移" onclick="MoveItem(<%= OrderByListItems_UniqueID %>,1)" />
<asp:Button ID="Button2" runat="server" Text="保存排序" OnClick="Button2_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
