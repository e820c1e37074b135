/*
 * Lists products one page at a time, either all products or only those of the class named by
 * ProClassId. BindData sizes the pager from the cached system settings and queries one page sorted
 * by ProSortOrder descending. It binds that page to the DataList, then sets the pager's record
 * count, the breadcrumb path and the page title. It runs on the first request and again on every
 * page change.
 */
using System;
using System.Web.UI.WebControls;
using DataLayer.Content;
using DataLayer.BasePage;
using DataLayer.WebControls;
using DataLayer.Components;
using System.Collections.Generic;
using DataLayer;

namespace CALDARIO.Module
{
    public class ProList : UserAscx
    {
        protected DataList rpProList;
        protected AspNetPager prolistpager;

        Pro pro;

        DataLayer.Content.ProClass proc;

        protected void Page_Load(object sender, EventArgs e)
        {
            pro = new Pro();
            proc = new DataLayer.Content.ProClass();
            if (!IsPostBack)
                BindData();
        }
        /// <summary>
        /// Initialized when the control is created, so it is ready before Page_Load even though it
        /// is declared below it.
        /// </summary>
        private int ProClassId = Common.sink<int>("ProClassId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);

        private void BindData()
        {
            //分页控件使用
            prolistpager.PageSize = Common.GetSysSettingCache().FontProsNum;
            int count = 0;
            QueryParam qp = new QueryParam();
            // Only these columns are fetched for the list.
            qp.ReturnFields = "ProLongName , ProShortName , ProDescp ,ProPrice ,ProPPice , ProBigPic, ProSmallPic";
            qp.Orderfld = "ProSortOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Desc;
            qp.PageIndex = prolistpager.CurrentPageIndex;
            qp.PageSize = prolistpager.PageSize;
            List<ProductsEntity> pl = new List<ProductsEntity>();
            //是否进行了筛选
            if (ProClassId == 0)
            {
                // A ProClassId of 0 means no class filter, so every product is paged.
                pl = pro.GetProductsList(qp, ref count);
            }
            else
            {
                pl = pro.GetProductsListAllByClassId(ProClassId, qp, ref count);
            }
            rpProList.DataSource = pl;
            rpProList.DataBind();
            // The total returned with the page sets how many pages the pager offers.
            prolistpager.RecordCount = count;
            //赋值
            this.ProClassPath = string.Format("<a href=\"ProList.aspx\">所有商品</a>{0}", proc.GetProClassTitlePath(ProClassId, "ProList.aspx?ProClassId"));
            string Pro_ClassName = proc.GetProClassTitle(ProClassId);
            base.SetTitle(Pro_ClassName, "", "", (int)Language.Font);
        }
        /// <summary>
        /// Filled by BindData and left empty on postbacks that do not rebind.
        /// </summary>
        public string ProClassPath = "";

        /// <summary>
        /// 页码改变时触发
        /// </summary>
        protected void prolistpager_changed(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
