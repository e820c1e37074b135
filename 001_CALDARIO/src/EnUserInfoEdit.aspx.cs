/*
 * Guards the English profile edit page: when IsFontUser returns false, Response.Redirect sends the
 * request to EnUserInfo.aspx and ends it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALDARIO
{
    public class EnUserInfoEdit : DataLayer.BasePage.UserPage
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.UserCenterList usercenterlistmod;
        protected CALDARIO.en.Module.UserInfoEdit userinfoeditmod;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsFontUser())
                Response.Redirect("EnUserInfo.aspx");
        }
    }
}
