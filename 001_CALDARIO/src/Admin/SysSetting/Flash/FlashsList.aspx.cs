/*
 * Code-behind for the FlashsList admin page; its Page_Load is empty, so the page renders only its
 * markup, with no server-side logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CALDARIO.Admin.SysSetting.Flash
{
    public partial class FlashsList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
