/*
 * Declares a page with three controls: a UserLogin, a ProClass from CALDARIO.en.Module and a
 * GetPwd. Page_Load is empty, so the page class runs no logic of its own.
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
using CALDARIO.en.Module;

namespace CALDARIO
{
    public class EnBackPwd : System.Web.UI.Page
    {
        protected UserLogin userloginmod;
        protected CALDARIO.en.Module.ProClass proclassmod;
        protected GetPwd getpwdmod;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
