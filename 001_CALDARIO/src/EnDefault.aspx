<%@ Page Language="C#" Inherits="CALDARIO.EnDefault" %>
<%@ Register Src="~/en/Module/Header.ascx" TagName="Header" TagPrefix="en" %>
<%@ Register Src="~/en/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="en" %>
<%@ Register Src="~/en/Module/NewClass.ascx" TagName="NewClass" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ProClass.ascx" TagName="ProClass" TagPrefix="en" %>
<%@ Register Src="~/en/Module/FriendLinks.ascx" TagName="FriendLinks" TagPrefix="en" %>
<%@ Register Src="~/en/Module/QQ.ascx" TagName="QQ" TagPrefix="en" %>
<%@ Register Src="~/Module/ShowFlash.ascx" TagName="ShowFlash" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ShowPro.ascx" TagName="ShowPro" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ShowNewList.ascx" TagName="ShowNewList" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ShowAffiche.ascx" TagName="ShowAffiche" TagPrefix="en" %>
<%@ Register Src="~/en/Module/ShowAbout.ascx" TagName="ShowAbout" TagPrefix="en" %>
<%@ Register Src="~/en/Module/Seach.ascx" TagName="Seach" TagPrefix="en" %>
<%@ Register Src="~/en/Module/Vote.ascx" TagName="Vote" TagPrefix="en" %>
<%@ Register Src="~/en/Module/Footer.ascx" TagName="Footer" TagPrefix="en" %>
<html>
<head><asp:Literal ID="lt_title" runat="server" /><asp:Literal ID="lt_key" runat="server" /><asp:Literal ID="lt_desc" runat="server" />
<link rel="stylesheet" type="text/css" href="js/jquery.treeview.css" />
<script type="text/javascript" src="js/jquery.min.js"></script>
<script type="text/javascript" src="js/jquery.treeview.js"></script>
<script type="text/javascript" src="js/jquery.treeview.edit.js"></script>
</head>
<body>
<form id="form1" runat="server">
<en:Header ID="headermod" runat="server" />
<en:UserLogin ID="userloginmod" runat="server" />
<en:NewClass ID="newclassmod" runat="server" />
<en:ProClass ID="proclassmod" runat="server" />
<en:FriendLinks ID="friendlinksmod" runat="server" />
<en:QQ ID="server" runat="server" />
<en:ShowFlash ID="showflashmod" runat="server" />
<en:ShowPro ID="showpromod" runat="server" />
<en:ShowNewList ID="shownewlistmod" runat="server" />
<en:ShowAffiche ID="showaffichemod" runat="server" />
<en:ShowAbout ID="showaboutmod" runat="server" />
<en:Seach ID="seachmod" runat="server" />
<en:Vote ID="votemod" runat="server" />
<asp:Literal ID="liad" runat="server" />
<en:Footer ID="footermod" runat="server" />
</form>
</body>
</html>
