<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.QQ.QQList" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="在线QQ">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="Num" HeaderText="QQ号码" />
<asp:BoundField DataField="AsName" HeaderText="名称" />
<asp:BoundField DataField="OnLine" HeaderText="在线提示" />
<asp:BoundField DataField="UnLine" HeaderText="离线提示" />
</Columns>
</asp:GridView>
<cc1:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<asp:Button ID="Button2" runat="server" Text="批量删除" Visible="false" OnClick="Button2_Click" />
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem2" runat="server" Tab_Name="MSN">
<table>
<tr><td>MSN帐号</td><td><asp:TextBox ID="Num_Input" runat="server" /></td></tr>
<tr><td>名称</td><td><asp:TextBox ID="AsName_Input" runat="server" /></td></tr>
<tr><td>在线提示</td><td><asp:TextBox ID="OnLine_Input" runat="server" /></td></tr>
<tr><td>离线提示</td><td><asp:TextBox ID="UnLine_Input" runat="server" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="保存" OnClick="button1_Click" />
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
