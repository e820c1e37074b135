/*
 * Control that shows a paged news list: all news, or the news of one NewClassId from the query
 * string. BindData sets the page size from the cached settings and fetches the current page. It
 * binds the repeater, passes the total to the pager, and builds the category breadcrumb and page
 * title. BindData runs on the first load and again on each pager change. ReturnIsPic builds the
 * picture icon for an item.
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
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Module
{
    public class NewList : DataLayer.BasePage.UserAscx
    {
        protected Repeater rpNewList;
        protected DataLayer.WebControls.AspNetPager newlistpager;
        /// <summary>
        /// Optional; a value of 0 selects the unfiltered news list.
        /// </summary>
        private int NewClassId = (int)Common.sink("NewClassId", DataLayer.MethodType.QueryString, 10, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Int32);
        private DataLayer.Content.NewClass nc;
        private DataLayer.Content.News ns;
        public string NewClassPath = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new DataLayer.Content.NewClass();
            ns = new DataLayer.Content.News();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            // The page size has to be set here before it is copied into the query.
            newlistpager.PageSize = Common.GetSysSettingCache().FontNewsNum;
            List<NewsEntity> nsl = new List<NewsEntity>();
            QueryParam qp = new QueryParam();
            qp.PageIndex = newlistpager.CurrentPageIndex;
            qp.PageSize = newlistpager.PageSize;
            // Num receives the total record count, which the pager uses to work out its number of
            // pages.
            int Num = 0;
            if (NewClassId == 0)
            {
                nsl = ns.GetNewsList(qp, ref Num);
            }
            else
            {
                nsl = ns.GetNewsListAllByClassId(NewClassId, qp, ref Num);

            }
            rpNewList.DataSource = nsl;
            rpNewList.DataBind();
            newlistpager.RecordCount = Num;
            NewClassPath = string.Format("<a href=\"NewIndex.aspx\">所有新闻</a>{0}", nc.GetNewClassTitlePath(NewClassId, "NewIndex.aspx?NewClassId"));
            string title = nc.GetNewClassTitle(NewClassId);
            SetTitle(title, "", "", (int)Language.Font);
        }

        /// <summary>
        /// Rebinds using the pager's new CurrentPageIndex.
        /// </summary>
        protected void newlistpager_Changed(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Returns the picture icon img tag when ispic is 1 and an empty string for any other
        /// value.
        /// </summary>
        public string ReturnIsPic(int ispic)
        {
            string picHtml = "";
            if (ispic == 1)
            {
                picHtml = "<img src=\"Images/icon-viewpic.gif\"/>";
            }
            return picHtml;

        }

    }
}
