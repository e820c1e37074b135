/*
 * Code-behind for the password recovery page; it only declares the login, product-category and
 * password-retrieval module controls, and its load handler does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CALDARIO
{
    public class BackPwd :System.Web.UI.Page
    {
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.ProClass proclassmod;
        protected CALDARIO.Module.GetPwd getpwdmod;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
