/*
 * Front-end control that lists downloads newest first, one page at a time. It lists either all
 * downloads or those for the class given by DownClassId in the query string. BindData runs on the
 * first load and on every pager change. Each run rebinds the repeater and sets the pager total,
 * the DownCount text, the class breadcrumb and the page title.
 */
#region
using System;
using System.Web;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;
using System.Collections.Generic;
using CALDARIO;
using DataLayer.BasePage;
#endregion

namespace CALDARIO.Module
{
    public partial class DownList : UserAscx
    {
        DataLayer.Content.DownClass dc;
        Downs ds;
        /// <summary>
        /// Read by a field initializer when the control is built; the list treats 0 as "all
        /// downloads".
        /// </summary>
        int DownClassId = (int)Common.sink("DownClassId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        public string DownClassPath = "";
        public string DownCount = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            dc = new DataLayer.Content.DownClass();
            ds = new Downs();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// The page size comes from the cached FontDownsNum setting and is set on the pager first,
        /// because the query copies it from the pager.
        /// </summary>
        private void BindData()
        {
            //设置每页数量
            downlistpager.PageSize = Common.GetSysSettingCache().FontDownsNum;

            QueryParam qp = new QueryParam();
            qp.Orderfld = "AddDate";
            qp.OrderType = (int)EnumHelper.OrderType.Desc;
            qp.PageIndex = downlistpager.CurrentPageIndex;
            qp.PageSize = downlistpager.PageSize;
            int Total = 0;
            List<DownsEntity> list = new List<DownsEntity>();
            // A DownClassId of 0 uses the general list; any other value uses the class-specific
            // query. Both report the full match count through Total.
            if (DownClassId == 0)
            {
                list = ds.GetDownsList(qp, ref Total);
            }
            else
            {
                list = ds.GetDownsListAllByClassId(DownClassId, qp, out Total);
            }

            rpDownList.DataSource = list;
            rpDownList.DataBind();
            downlistpager.RecordCount = Total;
            // DownCount is the total across all pages, not the count on this page.
            DownCount = Total.ToString();
            //绑定类别数据
            DownClassPath = string.Format("<a href=\"DownIndex.aspx\">所有下载</a>{0}", dc.GetDownClassTitlePath(DownClassId, "DownIndex.aspx?DownClassId"));

            string className = ReturnClassName(DownClassId);
            // The page title is the class name from ReturnClassName, for the front-end language.
            SetTitle(className, "", "", (int)Language.Font);
        }

        protected void downlistpager_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }
        //获取类名
        public string ReturnClassName(int classid)
        {
            return dc.GetDownClassTitle(classid);
        }
    }
}
