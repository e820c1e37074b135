/*
 * Shows a paged list of English news, either all news or the news of one class, with a breadcrumb
 * and a page title. Page_Load creates the data helpers and binds on first load only. The pager
 * change handler rebinds for the newly chosen page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.en.Module
{
    public class NewList : DataLayer.BasePage.UserAscx
    {
        #region 变量成员
        private EnNewClass nc;
        private EnNews ns;
        protected Repeater rpNewList;
        protected DataLayer.WebControls.AspNetPager newlistpager;
        /// <summary>
        /// Optional query value; 0 selects all news.
        /// </summary>
        int NewClassId = (int)Common.sink("NewClassId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        /// <summary>
        /// Breadcrumb HTML, set by BindData and empty until it runs.
        /// </summary>
        public string NewClassPath = "";
        #endregion

        #region 页面加载
        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new EnNewClass();
            ns = new EnNews();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        #endregion
     
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // Page size comes from the cached system settings and is set on the pager before the
            // query, so the query and the pager use the same size.
            newlistpager.PageSize = Common.GetSysSettingCache().FontNewsNum;

            List<EnNewsEntity> news = new List<EnNewsEntity>();
            QueryParam qp = new QueryParam();
            qp.PageIndex = newlistpager.CurrentPageIndex;
            qp.PageSize = newlistpager.PageSize;

            int rc = 0;
            // Class 0 lists all news; any other ID uses the class-based query. Either way, rc
            // receives the total count for the pager.
            if (NewClassId == 0)
            {
                news = ns.GetEnNewsList(qp, ref rc);
            }
            else
            {
                news = ns.GetEnNewsListAllByClassId(NewClassId, qp, ref rc);
            }

            rpNewList.DataSource = news;
            rpNewList.DataBind();

            // English labels for the pager buttons; the numbered placeholders in CustomInfoHTML
            // are filled in by the pager control.
            newlistpager.FirstPageText = "First";
            newlistpager.PrevPageText = "Pre";
            newlistpager.NextPageText = "Next";
            newlistpager.LastPageText = "Last";
            newlistpager.CustomInfoHTML = "Record Count：{0}  Page：{1}{4}{2}  Record：{3}";
            newlistpager.RecordCount = rc;

            // The breadcrumb starts at All News and appends the class path, with each link built
            // on EnNewIndex.aspx and the NewClassId parameter.
            NewClassPath =  String.Format("<a href=\"EnNewIndex.aspx\">All News</a>{0}", nc.GetEnNewClassTitlePath(NewClassId, "EnNewIndex.aspx?NewClassId"));

            string title = nc.GetEnNewClassTitle(NewClassId);
            // The page title is the class title, set in English language mode.
            SetTitle(title, "", "", (int)Language.En);
        }

        protected void newlistpager_Changed(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Returns the picture icon tag when ispic is 1 and an empty string otherwise.
        /// </summary>
        public string ReturnIsPic(int ispic)
        {
            string s = "";
            if (ispic == 1)
            {
                s = "<img src=\"Images/icon-viewpic.gif\"/>";
            }
            return s;
        }
    }
}
