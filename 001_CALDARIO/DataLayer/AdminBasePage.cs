using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Security;
using DataLayer.Components;

namespace DataLayer
{
    /// <summary>
    /// The base of the admin pages: they need a signed-in admin, and each action needs the
    /// admin's role to hold that right on the page's module code.
    /// </summary>
    public class AdminBasePage : System.Web.UI.Page
    {
        protected override void OnPreInit(EventArgs e)
        {
            if (!User.IsInRole("Admin"))
                Response.Redirect("~/Login/Login.aspx?returnurl=" + HttpUtility.UrlEncode(Request.RawUrl));
            base.OnPreInit(e);
        }

        /// <summary>Whether the signed-in admin's role holds the right on the module code.</summary>
        public static bool HasPopedom(string code, PopedomType popedom)
        {
            object v = DbHelper.Scalar("select p.PValue from AdminPremission p join Admin a on a.RoleId=p.RoleID where a.UserName=@p0 and p.PageCode=@p1",
                HttpContext.Current.User.Identity.Name, code);
            return v != null && v != DBNull.Value && (Convert.ToInt32(v) & (int)popedom) == (int)popedom;
        }

        /// <summary>Stops the page with a message unless the admin's role holds the right; the code also decides the head menu's buttons.</summary>
        public void CheckCurrentRole(string code, PopedomType popedom)
        {
            Context.Items["PageCode"] = code;
            if (!HasPopedom(code, popedom))
                EventMessage.MessageBox((int)MessageType.Error, "权限不足", string.Format("您没有此操作的权限({0})!", code), Icon_Type.Error, "history.back();", UrlType.JavaScript);
        }

        /// <summary>The delete token: SHA-256 (hex) of the admin's sign-in cookie, which only the admin's browser holds; "" when there is none.</summary>
        public static string DeleteToken()
        {
            HttpCookie c = HttpContext.Current.Request.Cookies[FormsAuthentication.FormsCookieName];
            if (c == null || string.IsNullOrEmpty(c.Value)) return "";
            StringBuilder sb = new StringBuilder();
            using (SHA256 h = SHA256.Create())
                foreach (byte b in h.ComputeHash(Encoding.UTF8.GetBytes(c.Value))) sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        /// <summary>Whether the request is a POST carrying the delete token, as the DelData script sends it.</summary>
        protected bool DeletePosted()
        {
            string token = DeleteToken();
            return Request.HttpMethod == "POST" && token != "" && Request.Form["DeleteToken"] == token;
        }
    }
}
