/*
 * English user-centre menu control with an empty load handler and no server-side logic.
 */
using System;
using System.Web;
using System.Web.UI;

namespace CALDARIO.en.Module
{
    /*-----英文版----用户中心菜单-CALDARIO----------*/
    public class UserCenterList : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
