<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.Bottom.EditBottom" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="中文底部">
<FCKeditorV2:FCKeditor ID="fckbottom" runat="server" />
<table id="PostButton" runat="server"><tr runat="server"><td runat="server"><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem2" runat="server" Tab_Name="英文底部">
<FCKeditorV2:FCKeditor ID="fckenbottom" runat="server" />
<table id="Table1" runat="server"><tr runat="server"><td runat="server"><asp:Button ID="Button2" runat="server" Text="保存" OnClick="Button2_Click" /></td></tr></table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
