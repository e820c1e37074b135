<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.SysSetting.Vote.VoteManger" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="网站调查">
<table>
<tr><td>调查标题</td><td><asp:TextBox ID="VoteTitle_Input" runat="server" /></td></tr>
<tr><td>类型</td><td><asp:RadioButton ID="VoteType_1" runat="server" GroupName="VoteType" Text="单选" /> <asp:RadioButton ID="VoteType_2" runat="server" GroupName="VoteType" Text="多选" /></td></tr>
<tr><td>语言</td><td><asp:RadioButton ID="VLanguage1" runat="server" GroupName="VLanguage" Text="中文" /> <asp:RadioButton ID="VLanguage2" runat="server" GroupName="VLanguage" Text="英文" /></td></tr>
<tr><td>当前调查</td><td><asp:CheckBox ID="VState1" runat="server" /></td></tr>
<tr><td>子项目数</td><td><asp:TextBox ID="Num" runat="server" onchange="var d=document.getElementById('VoteChilds'),h='';for(var i=1;i<=this.value;i++)h+='子项目标题：<input type=text name=VoteChild'+i+' />投票数量：<input type=text name=VoteCount'+i+' value=0 /><br/>';d.innerHTML=h;" /></td></tr>
<tr><td>子项目</td><td><div id="VoteChilds"><asp:Literal ID="aspLit" runat="server" /></div></td></tr>
</table>
<table id="PostButton" runat="server"><tr runat="server"><td runat="server"><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
</asp:Content>
