/*
 * Hosts the English login and user center controls plus a registration control typed only as
 * UserControl; the page does nothing on load.
 */
using System;

using DataLayer;
using DataLayer.WebControls;

namespace CALDARIO
{
    public class EnUserRegister : System.Web.UI.Page
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.UserCenterList usercenterlistmod;
        protected System.Web.UI.UserControl userregistermod;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
