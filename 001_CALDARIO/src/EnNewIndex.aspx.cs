/*
 * English news index page code-behind. On every request, its load handler fills the ad literal
 * with markup from the inherited addnewad.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.BasePage;

namespace CALDARIO
{
    public partial class EnNewIndex : UserPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            liad.Text = addnewad();
        }
    }
}
