/*
 * Hosts the detail page for other content, built from the login, column navigation and detail user
 * controls declared below; the page itself has no logic, since its Page_Load is empty.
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
using DataLayer.WebControls;

namespace CALDARIO
{
    /// <summary>
    /// 其他信息详细页
    /// 功能：当前栏目导航，其他查看细节，栏目包含数据显示
    /// 使用的子类：
    /// 需要重载的函数：
    /// 需要子类提供的变量：
    /// </summary>
	public class OtherDetail : System.Web.UI.Page
	{
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.OtherClass otherclassmod;
        protected CALDARIO.Module.OtherDetail otherdetailmod;

        #region 事件 

        /// <summary>
        /// 事件：页加载
        /// </summary>
		protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

}
}
