/*
 * Shows either the logged-in table or the login prompt table, based on the inherited IsFontUser
 * check, and sets the page title. The public uey starts each load as an empty UsersEntity. It is
 * replaced by the inherited Ue only when the user passes that check on the first request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.BasePage;

namespace CALDARIO.en.Module
{
    /*-----英文版----用户信息-CALDARIO----------*/
    public class UserInfo : UserAscx
    {
        //当前用户实体
        public UsersEntity uey;

        protected HtmlTable loginafter;
        protected HtmlTable loginbefor;

        protected void Page_Load(object sender, EventArgs e)
        {
            uey = new UsersEntity();

            if (!this.IsPostBack)
            {
                //绑定数据
                BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            //已登录显示用户信息，未登录显示登录提示
            if (IsFontUser())
            {
                loginafter.Visible = true;
                loginbefor.Visible = false;
                uey = Ue;
            }
            else
            {
                loginbefor.Visible = true;
                loginafter.Visible = false;
            }

            SetTitle("Look User Message", "", "", (int)Language.En);
        }
    }
}
