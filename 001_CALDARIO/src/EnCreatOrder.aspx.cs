/*
 * English order-creation page that only declares its login, user-centre list and create-order user
 * controls. Its load handler is empty, so the page adds no code of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CALDARIO
{
    public class EnCreatOrder : System.Web.UI.Page
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.UserCenterList usercenterlistmod;
        protected CALDARIO.en.Module.CreateOrder createrordermod;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
