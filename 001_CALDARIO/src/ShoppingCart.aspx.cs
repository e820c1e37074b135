/*
 * Serves the shopping cart page, assembled from the login, user-center list and cart modules;
 * Page_Load only gates access.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.BasePage;
using DataLayer.Content;

namespace CALDARIO
{
    //购物车
    public class ShoppingCart :UserPage
    {
        protected Module.UserLogin UserLoginMod;
        protected Module.UserCenterList usercenterlistmod;
        protected Module.ShoppingCart shoppingcartmod;

        protected void Page_Load(object sender, EventArgs e)
        {
            // When IsFontUser() is false, the visitor is redirected to UserInfo.aspx and the
            // return ends Page_Load.
            if (!IsFontUser())
            {
                Response.Redirect("UserInfo.aspx");
                return;
            }
        }
    }
}
