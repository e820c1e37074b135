/*
 * English order-list page built from login, user-center and order-list modules. It redirects to
 * EnUserInfo.aspx whenever IsFontUser() returns false.
 */
using System;

namespace CALDARIO
{
    public class EnOrderList : DataLayer.BasePage.UserPage
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.UserCenterList usercenterlistmod;
        protected CALDARIO.en.Module.OrderList orderlistmod;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsFontUser())
                Response.Redirect("EnUserInfo.aspx");
        }
    }
}
