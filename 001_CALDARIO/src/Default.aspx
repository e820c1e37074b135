<%@ Page Language="C#" Inherits="CALDARIO._Default" %>
<%@ Register Src="~/Module/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<%@ Register Src="~/Module/NewClass.ascx" TagName="NewClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/ProClass.ascx" TagName="ProClass" TagPrefix="uc" %>
<%@ Register Src="~/Module/FriendLinks.ascx" TagName="FriendLinks" TagPrefix="uc" %>
<%@ Register Src="~/Module/QQ.ascx" TagName="QQ" TagPrefix="uc" %>
<%@ Register Src="~/Module/ShowFlash.ascx" TagName="ShowFlash" TagPrefix="uc" %>
<%@ Register Src="~/Module/ShowPro.ascx" TagName="ShowPro" TagPrefix="uc" %>
<%@ Register Src="~/Module/ShowNewList.ascx" TagName="ShowNewList" TagPrefix="uc" %>
<%@ Register Src="~/Module/ShowAffiche.ascx" TagName="ShowAffiche" TagPrefix="uc" %>
<%@ Register Src="~/Module/ShowAbout.ascx" TagName="ShowAbout" TagPrefix="uc" %>
<%@ Register Src="~/Module/Seach.ascx" TagName="Seach" TagPrefix="uc" %>
<%@ Register Src="~/Module/Vote.ascx" TagName="Vote" TagPrefix="uc" %>
<%@ Register Src="~/Module/Footer.ascx" TagName="Footer" TagPrefix="uc" %>
<html>
<head>
<asp:Literal ID="lt_title" runat="server" />
<asp:Literal ID="lt_key" runat="server" />
<asp:Literal ID="lt_desc" runat="server" />
<link rel="stylesheet" type="text/css" href="js/jquery.treeview.css" />
<script type="text/javascript" src="js/jquery.min.js"></script>
<script type="text/javascript" src="js/jquery.treeview.js"></script>
<script type="text/javascript" src="js/jquery.treeview.edit.js"></script>
</head>
<body>
<form id="form1" runat="server">
<uc:Header ID="headermod" runat="server" />
<div class="left">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:Seach ID="seachmod" runat="server" />
<uc:NewClass ID="newclassmod" runat="server" />
<uc:ProClass ID="proclassmod" runat="server" />
<uc:Vote ID="VoteMod" runat="server" />
<uc:QQ ID="server" runat="server" />
</div>
<div class="right">
<uc:ShowFlash ID="showflashmod" runat="server" />
<uc:ShowAffiche ID="showaffichemod" runat="server" />
<asp:Literal ID="liad" runat="server" />
<uc:ShowNewList ID="shownewlistmod" runat="server" />
<uc:ShowPro ID="showpromod" runat="server" />
<uc:ShowAbout ID="showaboutmod" runat="server" />
<uc:FriendLinks ID="friendlinksmod" runat="server" />
</div>
<uc:Footer ID="footermod" runat="server" />
</form>
</body>
</html>
