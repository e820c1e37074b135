<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.Master" Inherits="CALDARIO.Admin.en.Products.EnAdminProManager" %>
<%@ Register TagPrefix="cc1" Namespace="DataLayer.WebControls" Assembly="DataLayer" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<cc1:HeadMenuWebControls ID="HeadMenuWebControls1" runat="server" />
<cc1:TabOptionWebControls ID="TabOptionWebControls1" runat="server">
<cc1:TabOptionItem ID="TabOptionItem1" runat="server" Tab_Name="产品">
<table>
<tr><td>分类</td><td><asp:HiddenField ID="HFProClassId" runat="server" /><asp:TextBox ID="ProClassId_Input" runat="server" ReadOnly="true" /> <input type="button" value="选择分类" onclick="window.open('EnProTree.aspx?id=<%= HFProClassId.ClientID %>&amp;name=<%= ProClassId_Input.ClientID %>')" /></td></tr>
<tr><td>产品全称</td><td><asp:TextBox ID="ProLongName_Input" runat="server" /></td></tr>
<tr><td>产品简称</td><td><asp:TextBox ID="ProShortName_Input" runat="server" /></td></tr>
<tr><td>产品编号</td><td><asp:TextBox ID="ProNum_Input" runat="server" /></td></tr>
<tr><td>库存</td><td><asp:TextBox ID="ProGuChun_Input" runat="server" /></td></tr>
<tr><td>属性</td><td><asp:CheckBox ID="ProIsUp_Input" runat="server" Text="ProIsUp" /> <asp:CheckBox ID="ProIsRec_Input" runat="server" Text="ProIsRec" /> <asp:CheckBox ID="ProIsHot_Input" runat="server" Text="ProIsHot" /> <asp:CheckBox ID="ProIsSpec_Input" runat="server" Text="ProIsSpec" /> <asp:CheckBox ID="ProIsNew_Input" runat="server" Text="ProIsNew" /></td></tr>
<tr><td>浏览次数</td><td><asp:TextBox ID="ProLookCount_Input" runat="server" /></td></tr>
<tr><td>排序</td><td><asp:TextBox ID="ProSortOrder_Input" runat="server" /></td></tr>
<tr><td>积分</td><td><asp:TextBox ID="ProJF_Input" runat="server" /></td></tr>
<tr><td>浏览权限</td><td><asp:Literal ID="LiProRole" runat="server" /></td></tr>
<tr><td>模板</td><td><asp:TextBox ID="ProTemPath_Input" runat="server" /></td></tr>
<tr><td>属性个数</td><td><asp:TextBox ID="Num" runat="server" /><br /><asp:Literal ID="aspLit" runat="server" /></td></tr>
<tr><td>添加时间</td><td><asp:TextBox ID="ProAddDate_Input" runat="server" /></td></tr>
<tr><td>内容</td><td><FCKeditorV2:FCKeditor ID="ProContent_Input" runat="server" /></td></tr>
</table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem6" runat="server" Tab_Name="价格">
<table>
<tr><td>价格</td><td><asp:TextBox ID="ProPrice_Input" runat="server" /></td></tr>
<tr><td>市场价</td><td><asp:TextBox ID="ProPPice_Input" runat="server" /></td></tr>
</table>
<asp:Literal ID="LiUR" runat="server" />
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem2" runat="server" Tab_Name="图片">
<table>
<tr><td>大图</td><td><asp:TextBox ID="ProBigPic_Value" runat="server" /> <input type="button" id="Button1" runat="server" value="上传" onclick="showPopWin('../../UploadPic.aspx', 400, 120, setPic)" /><script type="text/javascript">function setPic(v) { v = v.split('||'); document.getElementById('<%= ProBigPic_Value.ClientID %>').value = v[0]; document.getElementById('<%= ProSmallPic_Value.ClientID %>').value = v[1]; }</script></td></tr>
<tr><td>小图</td><td><asp:TextBox ID="ProSmallPic_Value" runat="server" /></td></tr>
</table>
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem3" runat="server" Tab_Name="相关新闻">
<cc1:MultiListBox ID="MultiListBox2" runat="server" />
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem4" runat="server" Tab_Name="相关产品">
<cc1:MultiListBox ID="MultiListBox1" runat="server" />
</cc1:TabOptionItem>
<cc1:TabOptionItem ID="TabOptionItem5" runat="server" Tab_Name="SEO">
<table>
<tr><td>关键字</td><td><asp:TextBox ID="ProKey_Input" runat="server" /></td></tr>
<tr><td>描述</td><td><asp:TextBox ID="ProDescp_Input" runat="server" TextMode="MultiLine" /></td></tr>
</table>
</cc1:TabOptionItem>
</cc1:TabOptionWebControls>
<table id="PostButton" runat="server"><tr runat="server"><td runat="server"><asp:Button ID="Button2" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr></table>
</asp:Content>
