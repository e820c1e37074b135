/*
 * Shows the detail page for one download, chosen by the DId query value. BindData loads that entry
 * and binds it to the repeater as a one-item list. It then builds a breadcrumb of the entry's
 * category path, sets the page title and meta data, and increments the hit count. All of this runs
 * only on the first GET, so postbacks add no hits.
 */
using System;
using System.Collections.Generic;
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

namespace CALDARIO.Module
{
    /// <summary>
    /// 下载详细页
    /// </summary>
	public class DownDetail : UserAscx
	{
        protected Repeater rpDownDetail;

        #region 事件
        private Downs ds;
        private DataLayer.Content.DownClass dc;
        /// <summary>
        /// Optional Int32 read from the query string when the control is built.
        /// </summary>
        private int DId = (int)Common.sink("DId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        /// <summary>
        /// 下载分类路
        /// </summary>
        public string DownClassPath = "";

        /// <summary>
        /// 事件：Page_Load
        /// </summary>
		protected void Page_Load(object sender, EventArgs e)
        {
            ds = new Downs();
            dc = new DataLayer.Content.DownClass();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 操作：BindData
        /// </summary>
        private void BindData()
        {
            List<DownsEntity> downList = new List<DownsEntity>();
            // Wrapped in a list because the repeater needs an enumerable data source.
            DownsEntity down = ds.GetDownsEntity(DId);
            downList.Add(down);
            rpDownDetail.DataSource = downList;
            rpDownDetail.DataBind();
            //下载分类路径
            DownClassPath = string.Format("<a href=\"DownIndex.aspx\" >所有下载</a>{0}", dc.GetDownClassTitlePath(down.DClassID, "DownIndex.aspx?DownClassId"));
            SetTitle(down.DName, down.DKey, down.DDescp, (int)Language.Font);
            if (downList.Count != 0)
            {
                // The hit count rises by one per first GET and is saved through the update action.
                down.Hits += 1;
                down.DataTable_Action_ = DataTable_Action.Update;
                ds.RUD_DownsEntity(down);
            }
        }
        #endregion
}
}
