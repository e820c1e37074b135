/*
 * Hosts the English login, other-class and other-list user controls; the page itself does nothing
 * on load.
 */
using System;

using DataLayer;
using DataLayer.WebControls;

namespace CALDARIO
{
    public class EnOtherIndex : System.Web.UI.Page
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.OtherClass otherclassmod;
        protected CALDARIO.en.Module.OtherList otherlistmod;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
