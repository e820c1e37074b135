/*
 * Shows new products on first load. GetNewPro asks Pro for one page of ProductsEntity rows with
 * ProIsNew and ProIsUp both 1, sorted by ProSortOrder descending, and BindData binds that page to
 * rpshowprolist.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Module
{
    /// <summary>
    ///ShowPro 的摘要说明
    /// </summary>
    public class ShowPro : DataLayer.BasePage.UserAscx
    {
        Pro pro;     //聚合产品类

        protected Repeater rpshowprolist;

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            pro = new Pro();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// BindData方法
        /// </summary>
        private void BindData()
        {
            // Always page 1; nothing in this control changes it.
            rpshowprolist.DataSource = GetNewPro(1);
            rpshowprolist.DataBind();
        }

        /// <summary>
        /// GetNewPro方法
        /// </summary>
        /// <param name="PageIndex">记录当前页</param>
        /// <returns>List产品实体列表</returns>
        private List<ProductsEntity> GetNewPro(int PageIndex)
        {
            QueryParam Query = new QueryParam();
            // Only three return fields are named: short name, new flag and big picture.
            Query.ReturnFields = string.Format("ProShortName ,ProIsNew ,ProBigPic");
            Query.Orderfld = "ProSortOrder";
            // The page size comes from the cached setting IndexProNum. For example, with
            // IndexProNum 8 and PageIndex 1, the query asks for the first page of 8.
            Query.PageSize = DataLayer.Common.GetSysSettingCache().IndexProNum;
            Query.PageIndex = PageIndex;
            Query.OrderType = (int)DataLayer.EnumHelper.OrderType.Desc;
            Query.Where = string.Format(" where ProIsNew = 1 and ProIsUp = 1");
            int count = 0;
            // The total written into count is not used.
            return pro.GetProductsList(Query, ref count);
        }
    }
}
