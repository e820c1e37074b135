/*
 * Serves the about-us page, which is assembled from the user login, about-list and about-detail
 * modules; Page_Load adds no behaviour of its own.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO
{
    //关于我们
    public class About : System.Web.UI.Page
    {
        protected Module.UserLogin userloginmod;
        protected Module.AboutList aboutlistmod;
        protected Module.AboutDetail aboutdetailmod;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
