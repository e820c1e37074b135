<%@ Page Language="C#" Inherits="CALDARIO.EnRss" ContentType="text/xml" %><?xml version="1.0" encoding="utf-8"?>
<% string site = Request.Url.GetLeftPart(UriPartial.Authority); int count = 0; %>
<rss version="2.0"><channel>
<title><%= Server.HtmlEncode(DataLayer.Common.GetSysSettingCache().EnWSTitle) %></title>
<link><%= site + DataLayer.Common.GetHomeBaseUrl("EnDefault.aspx") %></link>
<description><%= Server.HtmlEncode(DataLayer.Common.GetSysSettingCache().EnGcDescp) %></description>
<% foreach (DataLayer.Components.EnNewsEntity n in new DataLayer.Content.EnNews().GetEnNewsList(new DataLayer.Components.QueryParam { Orderfld = "EnAddDate", OrderType = 1, PageSize = 20 }, ref count)) { %>
<item><title><%= Server.HtmlEncode(n.EnTitle) %></title><link><%= site + DataLayer.Common.GetHomeBaseUrl("EnNewDetails.aspx?NewId=" + n.ID) %></link><description><%= Server.HtmlEncode(n.EnNewDesp) %></description><pubDate><%= n.EnAddDate.ToString("r") %></pubDate></item>
<% } %>
</channel></rss>
