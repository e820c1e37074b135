/*
 * Shows a visitor either a login form or, when IsFontUser() is true, a panel with their identity
 * name. Page_Load picks which HtmlTable is visible and handles the Action=Out sign-out.
 * ImageButton1_Click checks the trimmed name and password through users.CheckUser. On success it
 * writes a cookie tagged "FontUser" and reloads the page, so that Page_Load runs again with the
 * new state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO
{
    public class EnUserLogin : DataLayer.BasePage.UserPage
    {
        protected HtmlHead Head1;
        protected HtmlLink Skin;
        protected HtmlForm form1;
        protected HtmlTable loginbefore;
        protected TextBox tbloginname;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox tbloginpwd;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Button ImageButton1;
        protected HtmlTable loginafer;
        protected Label lbusername;

        /// <summary>
        /// This is a field initializer, so it runs before Page_Load on every request; the page acts
        /// only on the value "Out".
        /// </summary>
        String action = (String)DataLayer.Common.sink("Action", DataLayer.MethodType.QueryString, 3, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);    //取操作类型
        users us;

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。 </param>
        protected void Page_Load(object sender, EventArgs e)
        {
            us = new users();
            if (IsFontUser())
            {
                loginafer.Visible = true;
                loginbefore.Visible = false;
                lbusername.Text = HttpContext.Current.User.Identity.Name;
            }
            else
            {
                loginbefore.Visible = true;
                loginafer.Visible = false;
            }

            // The page signs out and then redirects to the bare page URL, so the reloaded page
            // carries no Action parameter and does not sign out again.
            if (action == "Out")
            {
                FormsAuthentication.SignOut();
                Response.Redirect("EnUserLogin.aspx");
            }
        }

        /// <summary>
        /// 登陆按钮提交事件
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void ImageButton1_Click(object sender, EventArgs e)
        {
            string strname = tbloginname.Text.Trim();
            string strpwd = tbloginpwd.Text.Trim();

            // A failed check does nothing: there is no message and no redirect, and the form stays
            // as posted.
            if (us.CheckUser(strname, strpwd))
            {
                //写Cookie
                DataLayer.Common.SetCookie(strname,"FontUser");
                Response.Redirect("EnUserLogin.aspx");
            }
        }
    }
}
