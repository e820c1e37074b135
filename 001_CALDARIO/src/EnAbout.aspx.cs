/*
 * English about page with an empty Page_Load; its fields hold the user-login, about-list and
 * about-detail user controls that make up its content.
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
    public class EnAbout : System.Web.UI.Page
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.AboutList aboutlistmod;
        protected CALDARIO.en.Module.AboutDetail aboutdetailmod;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
