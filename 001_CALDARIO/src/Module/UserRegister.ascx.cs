/*
 * Registration control whose only code sets the page title to the registration heading for the
 * front-end language on every load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CALDARIO.Module
{
    public class Userregister : DataLayer.BasePage.UserAscx
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle("用户注册", "", "", (int)DataLayer.Language.Font);
        }
    }
}
