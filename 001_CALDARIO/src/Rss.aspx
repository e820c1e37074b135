<%@ Page Language="C#" Inherits="CALDARIO.Rss" ContentType="text/xml" EnableViewState="false" %><%@ Import Namespace="DataLayer.Components" %><?xml version="1.0" encoding="utf-8"?>
<rss version="2.0">
<channel>
<title><%= Server.HtmlEncode(DataLayer.Common.GetSysSettingCache().WSTitle) %></title>
<link><%= Request.Url.GetLeftPart(UriPartial.Authority) + ResolveUrl("~/Default.aspx") %></link>
<description><%= Server.HtmlEncode(DataLayer.Common.GetSysSettingCache().GcDescp) %></description>
<% int count = 0; foreach (NewsEntity n in new DataLayer.Content.News().GetNewsList(new QueryParam { Orderfld = "AddDate", OrderType = 1, PageSize = 20 }, ref count)) { %>
<item>
<title><%= Server.HtmlEncode(n.Title) %></title>
<link><%= Request.Url.GetLeftPart(UriPartial.Authority) + ResolveUrl("~/NewDetails.aspx?NewId=" + n.ID) %></link>
<description><%= Server.HtmlEncode(n.NewDesp) %></description>
<pubDate><%= n.AddDate.ToUniversalTime().ToString("r") %></pubDate>
</item>
<% } %>
</channel>
<!-- <form id="form1" runat="server"></form> -->
</rss>
