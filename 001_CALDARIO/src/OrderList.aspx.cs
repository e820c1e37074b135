/*
 * My-orders page that declares its module controls and redirects anyone for whom IsFontUser()
 * returns false to UserInfo.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace CALDARIO
{
    /// <summary>
    /// 我的订单
    /// </summary>
    public class OrderList : DataLayer.BasePage.UserPage
    {
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.UserCenterList usercenterlistmod;
        protected CALDARIO.Module.OrderList orderlistmod;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsFontUser())
            {
                Response.Redirect("UserInfo.aspx");
            }
        }
    }
}
