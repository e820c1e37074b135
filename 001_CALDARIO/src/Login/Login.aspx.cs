/*
 * Handles admin login. btSub_Click compares the entered check code with Session["CheckCode"], then
 * checks the name and password with Admin.CheckAdminLogin, writes an "Admin" cookie and redirects.
 * The returnurl request value is followed only when IsLocalUrl accepts it; otherwise the user goes
 * to ../Admin. Page_Load runs before the click handler and creates the Admin object that the
 * handler uses.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Content;

/// <summary>
///Login 的摘要说明
/// </summary>
namespace CALDARIO.Login
{
    public class Login : DataLayer.BasePage.UserPage
    {
        protected HtmlForm form1;
        protected TextBox AdminName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox Password;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox CheckCode;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Button btSub;

        DataLayer.Content.Admin ad;      /*管理类*/

        protected void Page_Load(object sender, EventArgs e)
        {
            ad = new DataLayer.Content.Admin();
        }

        /// <summary>
        /// btSub_Click方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void btSub_Click(object sender, EventArgs e)
        {
            String enteredCode = CheckCode.Text.Trim();
            String name = AdminName.Text.Trim();
            String pwd = Password.Text.Trim();
            // The session code is removed before the comparison, so each code serves one attempt,
            // whether it matches or not.
            String checkcode = Convert.ToString(Session["CheckCode"]);
            Session.Remove("CheckCode");
            // Convert.ToString(null) gives an empty string, so with no stored code the check
            // fails. The comparison is case-sensitive.
            if (checkcode != "" && checkcode.Equals(enteredCode))
            {
                if (ad.CheckAdminLogin(name,pwd))
                {
                    DataLayer.Common.SetCookie(name,"Admin");                    
                    if (!IsLocalUrl(Request["returnurl"]))
                        Response.Redirect("../Admin");
                    else
                        Response.Redirect(Request["returnurl"]);
                }
            }
        }

        /// <summary>
        /// 判断地址是否指向本站
        /// </summary>
        /// <param name="url">跳转地址</param>
        /// <returns>是否本站地址</returns>
        private bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            foreach (char c in url)
            {
                if (char.IsControl(c)) return false;
            }
            // For example, "//other/x" and "\\other" return false here, while "/Admin/x" returns
            // true on the next line.
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\")) return false;
            if (url.StartsWith("/")) return true;
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                // An absolute URI passes only with an http or https scheme and a host equal to the
                // current request's host, ignoring case; "javascript:x" parses with another scheme
                // and returns false.
                return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            }
            // This line is reached by strings that are not absolute URIs. It returns true when
            // there is no colon ("page.aspx") or when '/', '?' or '#' comes before the first colon
            // ("a?b:c": '?' is at 1, the colon at 3).
            return url.IndexOf(':') < 0 || url.IndexOfAny(new char[] { '/', '?', '#' }) > -1 && url.IndexOfAny(new char[] { '/', '?', '#' }) < url.IndexOf(':');
        }
    }
}
