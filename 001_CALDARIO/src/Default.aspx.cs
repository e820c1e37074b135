/*
 * Home page code-behind. On the first load, it reads the site settings record and writes the page
 * title, keywords meta tag and description meta tag into literals. The ad literal is filled from
 * the inherited addindexad on every request, postbacks included.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.BasePage;
using DataLayer.Content;
using DataLayer;

namespace CALDARIO
{
    public partial class _Default : UserPage
    {
        DataLayer.Content.SystemData sd;
        protected void Page_Load(object sender, EventArgs e)
        {
            sd = new DataLayer.Content.SystemData();
            if (!IsPostBack)
            {
                BindData();
            }
            // This runs outside the IsPostBack check, so the ad markup is built again on every
            // request.
            liad.Text = addindexad();
        }

        private void BindData()
        {
            DataLayer.Components.SystemDataEntity sde = sd.GetSystemDataEntity();
            // The WSTitle, GcKey and GcDescp values are placed into the tag strings exactly as
            // stored.
            lt_title.Text = string.Format("<title>{0}</title>", sde.WSTitle);
            lt_key.Text = string.Format("<meta name=\"keywords\" content=\"{0}\">", sde.GcKey);
            lt_desc.Text = string.Format("<meta name=\"description\" content=\"{0}\">", sde.GcDescp);
        }
    }
}
