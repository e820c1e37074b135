<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ProDetail" %>
<%@ Register Src="~/en/Module/ProComment.ascx" TagName="ProComment" TagPrefix="en" %>
<p><%= ProClassPath %></p>
<h2><%= ProLongName %></h2>
<p><img src="<%= ProBigPic %>" alt="" /></p>
<p>No: <%= ProNum %> Price: <%= ProPrice %> Member price: <%= ProPPice %> Stock: <%= ProGuChun %> Points: <%= ProJF %> Views: <%= ProLookCount %> Date: <%= ProAddDate %></p>
<p><%= ProAtt %> <%= ProAttValue %></p>
<p><asp:ImageButton ID="imgbutton" runat="server" AlternateText="Add to cart" OnClick="imgbutton_Click1" /></p>
<div><asp:Literal ID="LiContent" runat="server" /></div>
<en:ProComment ID="procommentmod" runat="server" />
