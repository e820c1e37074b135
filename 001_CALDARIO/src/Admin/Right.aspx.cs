/*
 * Builds an HTML table of server and browser details and puts it in the liInfo literal on the
 * page's first request. serverlist concatenates the rows in two sections. The first takes its
 * values from Server, Environment, the session and IIS server variables. The second takes them
 * from Request.Browser and the request's headers. Postbacks do not rebuild the table.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Reg;

namespace CALDARIO.Admin
{
    /// <summary>
    /// Code-behind page whose only work is to fill liInfo with the generated environment table.
    /// </summary>
    public class Right : System.Web.UI.Page
    {
        protected HtmlForm form1;
        /// <summary>
        /// Receives the generated markup; its Text is written into the page as HTML, so serverlist
        /// must return finished markup.
        /// </summary>
        protected Literal liInfo;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the initial request builds the table; a postback leaves liInfo untouched here.
            if (!IsPostBack)
            {
                liInfo.Text = serverlist();
            }
        }

        //系统信息
        private string serverlist()
        {
            // Each row has two cells, a label with class table_body and a value with class
            // table_none; section headings span both cells through colspan 2.
            string s_list = @"<table width=""100%"" border=""0"" cellspacing=""1"" cellpadding=""3"" align=""center"">";
            s_list += @"<tr><td class=""table_body"" colspan=""2""><strong>服务器支持</strong></td></tr>";
            s_list += @"<tr><td class=""table_body"">服务器名称：</td><td class=""table_none"">" + Server.MachineName + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">服务器IP：</td><td class=""table_none"">" + Request.ServerVariables["LOCAL_ADDR"] + "</td></tr>";
            // The host name comes from the request, so it goes through HtmlEncode and characters
            // such as < or & appear as text rather than markup.
            s_list += @"<tr><td class=""table_body"">服务器域名：</td><td class=""table_none"">" + HttpUtility.HtmlEncode(Request.ServerVariables["SERVER_NAME"]) + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">.NET框架版本：</td><td class=""table_none"">" + Environment.Version.ToString() + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">操作系统：</td><td class=""table_none"">" + Environment.OSVersion.ToString() + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">IIS环境：</td><td class=""table_none"">" + Request.ServerVariables["SERVER_SOFTWARE"] + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">服务器端口：</td><td class=""table_none"">" + Request.ServerVariables["SERVER_PORT"] + "</td></tr>";
            // ScriptTimeout is in seconds and applies to the current request's execution limit.
            s_list += @"<tr><td class=""table_body"">脚本超时设置：</td><td class=""table_none"">" + Server.ScriptTimeout.ToString() + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">虚拟目录绝对路径：</td><td class=""table_none"">" + Request.ServerVariables["APPL_PHYSICAL_PATH"] + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">HTTPS支持：</td><td class=""table_none"">" + Request.ServerVariables["HTTPS"] + "</td></tr>";
            // Counts the keys held in the current user's session state, not sessions across the
            // server.
            s_list += @"<tr><td class=""table_body"">seesion总数：</td><td class=""table_none"">" + Session.Keys.Count.ToString() + "</td></tr>";

            s_list += @"<tr><td class=""table_body"" colspan=""2""><strong>本地浏览器支持</strong></td></tr>";
            // Capabilities are the values ASP.NET derives for the requesting browser, so the flags
            // below describe the client, not the server.
            HttpBrowserCapabilities bc = Request.Browser;
            // REMOTE_ADDR is the address of the connecting peer as the web server sees it.
            s_list += @"<tr><td class=""table_body"">客户端ＩＰ：</td><td class=""table_none"">" + Request.ServerVariables["REMOTE_ADDR"] + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">cookies支持：</td><td class=""table_none"">" + bc.Cookies.ToString() + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">操作系统：</td><td class=""table_none"">" + HttpUtility.HtmlEncode(bc.Platform.ToString()) + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">浏览器：</td><td class=""table_none"">" + HttpUtility.HtmlEncode(bc.Browser.ToString()) + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">浏览器版本：</td><td class=""table_none"">" + HttpUtility.HtmlEncode(bc.Version.ToString()) + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">VBScript：</td><td class=""table_none"">" + bc.VBScript.ToString() + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">ActiveX：</td><td class=""table_none"">" + bc.ActiveXControls.ToString() + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">JavaApplets：</td><td class=""table_none"">" + bc.JavaApplets.ToString() + "</td></tr>";
            // The Accept-Language header is client-supplied text, so it is HTML-encoded before it
            // goes into the cell.
            s_list += @"<tr><td class=""table_body"">语言：</td><td class=""table_none"">" + HttpUtility.HtmlEncode(Request.ServerVariables["HTTP_ACCEPT_LANGUAGE"]) + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">框架支持：</td><td class=""table_none"">" + bc.Frames.ToString() + "</td></tr>";
            s_list += @"<tr><td class=""table_body"">DOM：</td><td class=""table_none"">" + bc.MSDomVersion.ToString() + "</td></tr>";
            s_list += @"</table>";
            RegNum rn=new RegNum();
            // The caller assigns the returned string directly to liInfo.Text.
            return s_list;
        }
    }
}
