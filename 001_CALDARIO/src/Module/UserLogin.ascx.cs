/*
 * User control whose Page_Load is empty, so its code adds nothing beyond the UserControl base.
 */
#region
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Components;
using DataLayer;
using DataLayer.Content;
#endregion

namespace CALDARIO.Module
{
    public class UserLogin : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
