/*
 * User password-change page. Page_Load sends the visitor to UserInfo.aspx whenever IsFontUser
 * returns false; otherwise the login, user-center list and password-edit modules render the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Content;
using DataLayer;
using DataLayer.BasePage;
using DataLayer.Components;

namespace CALDARIO
{
    public class UserPwdEdit : UserPage
    {
        protected CALDARIO.Module.UserLogin UserLoginMod;
        protected CALDARIO.Module.UserCenterList usercenterlistmod;
        protected CALDARIO.Module.UserPwdEdit userpwdeditmod;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsFontUser())
                Response.Redirect("UserInfo.aspx");
        }
    }
}
