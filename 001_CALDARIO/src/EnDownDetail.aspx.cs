/*
 * English download detail page with an empty Page_Load; its fields hold the login, download-class
 * and download-detail controls and an ad literal.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;

namespace CALDARIO
{
    public class EnDownDetail : DataLayer.BasePage.UserPage
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.DownClass downclassmod;
        protected Literal liad;
        protected CALDARIO.en.Module.DownDetail downdetailmod;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
