/*
 * Shows either a logged-in or a logged-out table and exposes the user entity as the public field
 * uey. On first load, BindData checks IsFontUser(), toggles loginafter and loginbefor, copies
 * this.Ue into uey when the check passes, and sets the page title.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Content;
using DataLayer.Components;

/// <summary>
///UserInfo 的摘要说明
/// </summary>
namespace CALDARIO.Module
{  
    public class UserInfo : DataLayer.BasePage.UserAscx
    {
        public UsersEntity uey;

        protected HtmlTable loginafter;
        protected HtmlTable loginbefor;

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象 。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // uey is reset to an empty entity on every load. On postback, and for visitors who
            // fail the check, it is a blank UsersEntity rather than null.
            uey = new UsersEntity();
            if (!IsPostBack)
            {
                BindData();
            }
        }


        /// <summary>
        ///   绑定数据
        /// </summary>
        void BindData()
        {
            if (this.IsFontUser())
            {
                loginafter.Visible = true;
                loginbefor.Visible = false;
                uey = this.Ue;
            }
            else
            {
                loginbefor.Visible = true;
                loginafter.Visible = false;
            }
            this.SetTitle("查看用户信息", "", "", (int)DataLayer.Language.Font);
        }
    }
}
