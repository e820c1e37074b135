/*
 * English shopping cart page that declares its module controls and redirects anyone for whom
 * IsFontUser() returns false to EnUserInfo.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace CALDARIO
{
    /// <summary>
    /// 购物车
    /// </summary>
    public class EnShoppingCart : DataLayer.BasePage.UserPage
    {
        protected CALDARIO.en.Module.UserLogin UserLoginMod;
        protected CALDARIO.en.Module.UserCenterList usercenterlistmod;
        protected CALDARIO.en.Module.ShoppingCart shoppingcartmod;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsFontUser())
            {
                Response.Redirect("EnUserInfo.aspx");
            }
        }
    }
}
