<%@ Control Language="C#" Inherits="CALDARIO.en.Module.ProClass" %>
<%@ Register Src="~/en/Module/HotPro.ascx" TagName="HotPro" TagPrefix="en" %>
<ul id="proclasstree"></ul>
<asp:Literal ID="ShowScript" runat="server" />
<en:HotPro ID="hotpromod" runat="server" />
