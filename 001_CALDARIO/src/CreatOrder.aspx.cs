/*
 * Order-creation page built from user-login, user-center list and create-order modules. On every
 * request, postbacks included, it redirects to UserInfo.aspx any visitor for whom IsFontUser()
 * returns false.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CALDARIO
{
    public class CreatOrder : DataLayer.BasePage.UserPage
    {
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.UserCenterList usercenterlistmod;
        protected CALDARIO.Module.CreateOrder createrordermod;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsFontUser())
                Response.Redirect("UserInfo.aspx");
        }
    }
}
