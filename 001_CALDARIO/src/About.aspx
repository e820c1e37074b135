<%@ Page Language="C#" MasterPageFile="~/Master/header.master" Inherits="CALDARIO.About" %>
<%@ Register Src="~/Module/AboutDetail.ascx" TagName="AboutDetail" TagPrefix="uc" %>
<%@ Register Src="~/Module/AboutList.ascx" TagName="AboutList" TagPrefix="uc" %>
<%@ Register Src="~/Module/CallUs.ascx" TagName="CallUs" TagPrefix="uc" %>
<%@ Register Src="~/Module/ShowIntro.ascx" TagName="ShowIntro" TagPrefix="uc" %>
<%@ Register Src="~/Module/UserLogin.ascx" TagName="UserLogin" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="PageLeft" runat="server">
<uc:UserLogin ID="userloginmod" runat="server" />
<uc:AboutList ID="aboutlistmod" runat="server" />
<uc:ShowIntro runat="server" />
<uc:CallUs runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="PageRight" runat="server">
<uc:AboutDetail ID="aboutdetailmod" runat="server" />
</asp:Content>
