/*
 * On each request, postbacks included, fills the liad literal with the markup returned by
 * adddownad from the UserPage base class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALDARIO
{
    public class EnDownIndex : DataLayer.BasePage.UserPage
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.DownClass downclassmod;
        protected Literal liad;
        protected CALDARIO.en.Module.DownList downlistmod;
        protected void Page_Load(object sender, EventArgs e)
        {
            liad.Text = adddownad();
        }
    }
}
