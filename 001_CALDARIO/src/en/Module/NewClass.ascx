<%@ Control Language="C#" Inherits="CALDARIO.en.Module.NewClass" %>
<%@ Register Src="~/en/Module/HotNews.ascx" TagName="HotNews" TagPrefix="en" %>
<%@ Register Src="~/en/Module/NewNews.ascx" TagName="NewNews" TagPrefix="en" %>
<ul id="newclasstree"></ul>
<asp:Literal ID="ShowScript" runat="server" />
<en:HotNews ID="hotnewsmod" runat="server" />
<en:NewNews ID="newnewsmod" runat="server" />
