/*
 * User-centre page for editing profile details, composed of login, menu and edit controls. On
 * every load, postbacks included, it redirects anyone who fails the inherited IsFontUser check to
 * UserInfo.aspx.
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
using DataLayer.Components;
using DataLayer.BasePage;
using CALDARIO.Module;

namespace CALDARIO
{
    /*-CALDARIO----------用户中心-*/
    public class UserInfoEdit : UserPage
    {
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.UserCenterList usercenterlistmod;
        protected CALDARIO.Module.UserInfoEdit userinfoeditmod;

        /*---------页面开始初始化---------*/
        protected void Page_Load(object sender, EventArgs e)
        {
            
            if (!IsFontUser())
                Response.Redirect("UserInfo.aspx");
        }

  
    }
}
