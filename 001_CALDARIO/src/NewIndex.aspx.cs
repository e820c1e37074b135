/*
 * Serves the news home page, which is built from the login, news category and news list controls;
 * Page_Load only fills the ad literal with markup from the inherited addnewad helper, and does so
 * on every request, including postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DataLayer;
using DataLayer.Content;
using DataLayer.BasePage;
using DataLayer.Components;

namespace CALDARIO
{
    /// <summary>
    /// 新闻首页
    /// 功能：新闻搜索，新闻栏目导航，新闻菜单，新闻分类列表，新闻推荐，
    /// </summary>
	public class NewIndex : UserPage
	{
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.NewClass newclassmod;
        protected Literal liad;
        protected CALDARIO.Module.NewList newlistmod;

        #region 事件
        /// <summary>
        /// 事件：Page_Load
        /// </summary>
		protected void Page_Load(object sender, EventArgs e)
        {
            //初始新闻广告
            liad.Text = addnewad();
        }
        #endregion

}
}
