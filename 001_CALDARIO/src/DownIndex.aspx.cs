/*
 * Front-end download index page whose code only fills the ad literal with the HTML returned by
 * adddownad, next to the login, class and list modules held in its fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.BasePage;

namespace CALDARIO
{
    public class DownIndex : UserPage
    {
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.DownClass downclassmod;
        protected Literal liad;
        protected CALDARIO.Module.DownList downlistmod;

        protected void Page_Load(object sender, EventArgs e)
        {
            liad.Text = adddownad();
        }
    }
}
