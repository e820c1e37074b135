/*
 * Lists products on first load. BindData asks Pro for ProductsEntity rows with the listed return
 * fields, sorted by ProSortOrder descending. It binds them to the rpProList DataList and sets the
 * page title in the Font language.
 */
using System;
using System.Data; using System.Web.UI.WebControls;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Module
{
    /// <summary>
    ///NewPro 的摘要说明
    /// </summary>
    public class NewPro : DataLayer.BasePage.UserAscx
    {
        Pro pro;     //聚合产品类

        protected DataList rpProList;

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
        ///  BindData方法
        /// </summary>
        void BindData()
        {
            QueryParam Query = new QueryParam();
            Query.ReturnFields = "ProLongName , ProShortName , ProDescp ,ProPrice ,ProPPice , ProBigPic,ProSmallPic";
            // No PageSize, PageIndex or Where is set, so those parts of the query come from
            // QueryParam's defaults.
            Query.Orderfld = "ProSortOrder";
            Query.OrderType = (int)DataLayer.EnumHelper.OrderType.Desc;

            int count = 0;
            List<ProductsEntity> proList = pro.GetProductsList(Query, ref count);

            rpProList.DataSource = proList;
            rpProList.DataBind();

            // Runs after binding on the first load only; postbacks do not set the title here.
            this.SetTitle("产品中心", "", "", (int)DataLayer.Language.Font);
        }
    }
}
