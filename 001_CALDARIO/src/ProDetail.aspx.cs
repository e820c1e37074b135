/*
 * Product detail page built from login, product class and detail controls; each load, postbacks
 * included, fills the liad literal with the text returned by the base method addproad().
 */
using System;
using System.Web.UI.WebControls;
using DataLayer.WebControls;
using DataLayer;
using DataLayer.BasePage;

namespace CALDARIO
{
    public class ProDetail : UserPage
    {
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.ProClass proclassmod;
        protected Literal liad;
        protected CALDARIO.Module.ProDetail prodetailmod;

        protected void Page_Load(object sender, EventArgs e)
        {
            liad.Text = addproad();
        }
    }
}
