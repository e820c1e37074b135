/*
 * Shows a paged download list. DownClassId from the query string selects either all EnDownsEntity
 * rows (0) or those of one class, and AspNetPager supplies the page index and size. BindData binds
 * the page to rpDownList and fills the pager's texts and RecordCount, the public DownCount and
 * DownClassPath strings, and the page title. BindData runs on first load and again from
 * downlistpager_PageChanged.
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

/// <summary>
///DownList 的摘要说明
/// </summary>
namespace CALDARIO.en.Module
{
    public class DownList : DataLayer.BasePage.UserAscx
    {
        int DownClassId = (int)DataLayer.Common.sink("DownClassId", DataLayer.MethodType.QueryString, 10, (int)DataLayer.DataRequired.NoRequired,DataLayer.DataType.Int32);      //栏目ID

        public String DownClassPath = "";
        public String DownCount = "";

        protected Repeater rpDownList;
        protected DataLayer.WebControls.AspNetPager downlistpager;

        EnDownClass dc;     
        EnDowns ds;

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            dc = new EnDownClass();
            ds = new EnDowns();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// BindData方法
        /// </summary>
        void BindData()
        {
            // The page size is set before the query is built, because Query.PageSize is copied
            // from the pager below.
            downlistpager.PageSize = DataLayer.Common.GetSysSettingCache().FontDownsNum; //显示数量

            QueryParam Query = new QueryParam();
            Query.Orderfld = "EnAddDate";
            Query.OrderType = (int)DataLayer.EnumHelper.OrderType.Desc;
            Query.PageIndex = downlistpager.CurrentPageIndex;
            Query.PageSize = downlistpager.PageSize;
            int count = 0;
            List<EnDownsEntity> downlist = new List<EnDownsEntity>();
            // 0 means no class filter; any other value lists that class through
            // GetEnDownsListAllByClassId.
            if(DownClassId == 0)
            {
                // This overload reports the total through out and the other through ref; both end
                // up in count.
                downlist = ds.GetEnDownsList(Query, out count);
            }
            else
            {
                downlist = ds.GetEnDownsListAllByClassId(DownClassId, Query, ref count);
            }

            rpDownList.DataSource = downlist;
            rpDownList.DataBind();

            downlistpager.FirstPageText = "First";
            downlistpager.PrevPageText = "Pre";
            downlistpager.NextPageText = "Next";
            downlistpager.LastPageText = "Last";
            downlistpager.CustomInfoHTML = "Record Count：{0}  Page：{1}{4}{2}  Record：{3}";
            // RecordCount receives the query's total across all pages, not the size of downlist.
            downlistpager.RecordCount = count;
            DownCount = count.ToString();
            // DownClassPath starts with a link to EnDownIndex.aspx labelled All Downs, followed by
            // the class path that GetEnDownClassTitlePath builds from DownClassId and the base
            // "EnDownIndex.aspx?DownClassId".
            DownClassPath = string.Format("<a href=\"EnDownIndex.aspx\">All Downs</a>{0}",dc.GetEnDownClassTitlePath(DownClassId,"EnDownIndex.aspx?DownClassId"));

            String className = ReturnClassName(DownClassId);
            this.SetTitle(className,"","",(int)DataLayer.Language.En);
        }

        /// <summary>
        /// 分页改变事件
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void downlistpager_PageChanged(object sender, EventArgs e)
        {
            // Postbacks skip BindData in Page_Load, so a page change rebinds here using the
            // pager's new CurrentPageIndex.
            BindData();
        }

        /// <summary>
        /// 返回栏目名称
        /// </summary>
        /// <param name="classid">栏目ID</param>
        /// <returns></returns>
        public string ReturnClassName(int classid)
        {
            return dc.GetEnDownClassTitle(classid);
        }
    }
}
