/*
 * Fills the liad literal with the markup from the inherited addnewad() on every request, postbacks
 * included.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer.BasePage;

namespace CALDARIO
{
    public partial class NewDetails : UserPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            liad.Text = addnewad();
        }
    }
}
