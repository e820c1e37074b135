/*
 * Product index page whose only load step puts the text returned by the inherited addproad into
 * the liad literal, on every request including postbacks.
 */
#region
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.WebControls;
using DataLayer.Content;
using DataLayer.BasePage;

#endregion
namespace CALDARIO
{
    public partial class ProIndex : UserPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            liad.Text = addproad();
        }
    }
}
