/*
 * Download detail page. On every load it fills the liad literal with the text returned by the
 * inherited adddownad method.
 */
using System;
using System.Web;

namespace CALDARIO
{
    public class DownDetail : DataLayer.BasePage.UserPage
    {
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.DownClass downclassmod;
        protected System.Web.UI.WebControls.Literal liad;
        protected CALDARIO.Module.DownDetail downdetailmod;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.liad.Text = this.adddownad();
        }
    }
}
