/*
 * Serves the product list page, built from the login, product category and product list controls;
 * Page_Load only fills the ad literal with markup from the inherited addproad helper, and does so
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
using DataLayer.BasePage;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO
{
    /// <summary>
    /// 产品列表页
    /// 功能：产品分类导航，产品搜索，推荐产品，产品列表
    /// 使用的子类：
    /// 需要子类提供的变量：
    /// </summary>
    public class ProList : UserPage
    {
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.ProClass proclassmod;
        protected Literal liad;
        protected CALDARIO.Module.ProList prolistmod;

        #region 事件
        /// <summary>
        /// 事件：页加载
        /// </summary>
		protected void Page_Load(object sender, EventArgs e)
        {
            //初始产品广告
            liad.Text = addproad();
        }
        #endregion
    }
}
