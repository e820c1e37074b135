/*
 * English news-detail page built from login, news-class and detail modules. On every request,
 * postbacks included, it puts the string returned by the base page's addnewad() into the liad
 * literal.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CALDARIO
{
    public class EnNewDetails :DataLayer.BasePage.UserPage
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.NewClass newclassmod;
        protected Literal liad;
        protected CALDARIO.en.Module.NewDetail newdetailmod;
        protected void Page_Load(object sender, EventArgs e)
        {
            liad.Text = addnewad();
        }
    }
}
