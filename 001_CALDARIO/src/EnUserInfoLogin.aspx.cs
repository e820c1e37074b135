/*
 * English login page holding only a form reference and an empty load handler, so it runs no
 * server-side logic.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace CALDARIO
{
    /*-----英文版----用户登录-CALDARIO----------*/
    public class EnUserInfoLogin : System.Web.UI.Page
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
