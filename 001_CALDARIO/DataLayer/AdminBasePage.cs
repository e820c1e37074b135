using System;
using System.Web;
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
    }
}
