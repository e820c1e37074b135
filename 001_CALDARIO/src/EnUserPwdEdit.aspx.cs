/*
 * Declares a password-change page with UserLogin, UserCenterList and UserPwdEdit controls.
 * Page_Load sends any visitor for whom IsFontUser() is false to EnUserInfo.aspx, and
 * Response.Redirect ends the response at that point, so the rest of the page renders only for
 * visitors who pass.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CALDARIO.en.Module;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO
{
    public class EnUserPwdEdit : DataLayer.BasePage.UserPage
    {
        protected UserLogin userloginmod;
        protected UserCenterList usercenterlistmod;
        protected UserPwdEdit userpwdeditmod;

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象 。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsFontUser()) Response.Redirect("EnUserInfo.aspx");
        }
    }
}
