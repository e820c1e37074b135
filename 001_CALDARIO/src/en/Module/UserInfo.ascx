<%@ Control Language="C#" Inherits="CALDARIO.en.Module.UserInfo" %>
<table id="loginafter" runat="server"><tr><td>
User: <%= uey.UserName %><br />Receiver: <%= uey.Receiver %><br />Email: <%= uey.Email %><br />Company: <%= uey.CompanyName %><br />
Address: <%= uey.UAdd %><br />Post code: <%= uey.PostCode %><br />Phone: <%= uey.Phone %><br />Mobile: <%= uey.Mobile %><br />
Fax: <%= uey.Fax %><br />Points: <%= uey.UserJF %><br />Registered: <%= uey.RegDate %>
</td></tr></table>
<table id="loginbefor" runat="server"><tr><td>Please login or <a href="EnUserRegister.aspx">register</a> first.</td></tr></table>
