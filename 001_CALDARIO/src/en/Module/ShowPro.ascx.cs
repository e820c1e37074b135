/*
 * Fills the rpshowprolist repeater, on first load only, with the first page of English products
 * flagged as both new and up.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.en.Module
{
    /// <summary>
    /// 最新产品
    /// </summary>
    public class ShowPro : UserControl
    {
        protected Repeater rpshowprolist;
        EnPro pro;

        protected void Page_Load(object sender, EventArgs e)
        {
            pro = new EnPro();
            if (IsPostBack == false)
            {
                BindData();
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            rpshowprolist.DataSource = GetNewPro(1);
            rpshowprolist.DataBind();
        }
        /// <summary>
        /// 获得最新产品
        /// </summary>
        /// <param name="PageIndex"></param>
        private List<EnProductsEntity> GetNewPro(int PageIndex)
        {
            QueryParam pa = new QueryParam();
            // The query asks only for the short name, the new flag and the big picture.
            pa.ReturnFields = string.Format("EnProShortName ,EnProIsNew ,EnProBigPic");
            pa.Orderfld = "EnProSortOrder";
            // The page size comes from the cached system setting IndexProNum, so that setting
            // decides how many products appear; only page 1 is ever requested.
            pa.PageSize = Common.GetSysSettingCache().IndexProNum;
            pa.PageIndex = PageIndex;
            // Highest EnProSortOrder first.
            pa.OrderType = (int)EnumHelper.OrderType.Desc;
            pa.Where = string.Format(" where EnProIsNew = 1 and EnProIsUp = 1");
            int pcount = 0;
            return pro.GetEnProductsList(pa, ref pcount);
        }
    }
}
