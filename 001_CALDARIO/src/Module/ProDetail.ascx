<%@ Control Language="C#" Inherits="CALDARIO.Module.ProDetail" %>
<%@ Register Src="ProComment.ascx" TagName="ProComment" TagPrefix="uc" %>
<div class="path"><%= ProClassPath %></div>
<h1><%= ProLongName %></h1>
<img src="<%= ProBigPic %>" alt="" />
<ul>
<li>编号: <%= ProNum %></li>
<li>市场价: <%= ProPrice %></li>
<li>会员价: <%= ProPPice %></li>
<li>库存: <%= ProGuChun %></li>
<li>积分: <%= ProJF %></li>
<li>浏览: <%= ProLookCount %></li>
<li>上架: <%= ProAddDate %></li>
<li><%= ProAtt %>: <%= ProAttValue %></li>
</ul>
<asp:ImageButton ID="imgbutton" runat="server" AlternateText="加入购物车" OnClick="imgbutton_Click1" />
<div class="content"><asp:Literal ID="LiContent" runat="server" /></div>
<uc:ProComment ID="procommentmod" runat="server" />
