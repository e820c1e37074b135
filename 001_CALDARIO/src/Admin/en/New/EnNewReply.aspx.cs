/*
 * Code-behind for the EnNewReply page; its Page_Load does nothing, so the page renders its markup
 * with no server logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CALDARIO.Admin.en.New
{
    public partial class EnNewReply : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
