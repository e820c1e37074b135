/*
 * Shows front-end search results for the key query value, with seachtype choosing the source: 1
 * searches product long names, 2 news titles and 3 download names. BindData builds a LIKE filter
 * from the escaped key and fetches one page, sized from the cached system settings. It binds the
 * matching list and gives the pager the total count. Each pager's change handler simply rebinds,
 * so BindData reads the new page index from that pager.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using System.Text;
using System.Collections.Generic;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.Module
{
    public class seachResult : DataLayer.BasePage.UserAscx
    {
        private string key = (string)Common.sink("key", MethodType.QueryString, 200, (int)DataRequired.NoRequired,DataType.String);
        /// <summary>
        /// Any value other than 1, 2 or 3 binds no list, although BindData still sets the page
        /// title.
        /// </summary>
        public int seachtype = (int)Common.sink("seachtype", MethodType.QueryString, 200, (int)DataRequired.NoRequired, DataType.Int32);

        Pro pro;
        News ns;
        Downs ds;

        protected DataList rpProList;
        protected DataLayer.WebControls.AspNetPager prolistpager;
        protected Repeater rpNewList;
        protected DataLayer.WebControls.AspNetPager newlistpager;
        protected Repeater rpDownList;
        protected DataLayer.WebControls.AspNetPager downlistpager;

        protected void Page_Load(object sender, EventArgs e)
        {
            pro = new Pro();
            ns = new News();
            ds = new Downs();

            if (!IsPostBack)
                BindData();
        }

        private void BindData()
        {
            QueryParam qp = new QueryParam();
            int rc = 0;

            StringBuilder where = new StringBuilder();

            where.Append(" Where 1 = 1");

            switch (seachtype)
            {
                case 1:
                    // The pager's page size is set before the query so the query and the pager use
                    // the same size. The key is passed through Common.inSQL before being placed
                    // between the % wildcards.
                    prolistpager.PageSize = Common.GetSysSettingCache().FontProsNum;
                    where.AppendFormat(" And ProLongName like '%{0}%' ", Common.inSQL(key));
                    qp.Where = where.ToString();
                    // Only these columns are requested, sorted by ProSortOrder in descending
                    // order.
                    qp.ReturnFields = "ProLongName , ProShortName , ProDescp ,ProPrice ,ProPPice , ProBigPic, ProSmallPic";
                    qp.Orderfld = "ProSortOrder";
                    qp.OrderType = (int)EnumHelper.OrderType.Desc;
                    qp.PageIndex = prolistpager.CurrentPageIndex; 
                    qp.PageSize = prolistpager.PageSize;

                    // rc is filled with the total match count rather than the page length, and it
                    // drives the pager's page count.
                    List<DataLayer.Components.ProductsEntity> proList = pro.GetProductsList(qp, ref rc);

                    rpProList.DataSource = proList;
                    rpProList.DataBind();

                    prolistpager.RecordCount = rc;
                    break;
                case 2:
                    newlistpager.PageSize = Common.GetSysSettingCache().FontNewsNum;
                    where.AppendFormat(" And [Title] like '%{0}%'", Common.inSQL(key));
                    qp.Where = where.ToString();
                    qp.PageIndex = newlistpager.CurrentPageIndex;
                    qp.PageSize = newlistpager.PageSize;

                    List<NewsEntity> newsList = ns.GetNewsList(qp, ref rc);
                    rpNewList.DataSource = newsList;
                    rpNewList.DataBind();

                    newlistpager.RecordCount = rc;
                    break;
                case 3:
                    downlistpager.PageSize = Common.GetSysSettingCache().FontDownsNum;
                    where.AppendFormat(" And DName like '%{0}%' ", Common.inSQL(key));
                    qp.Where = where.ToString();
                    qp.PageIndex = downlistpager.CurrentPageIndex;
                    qp.PageSize = downlistpager.PageSize;
                    List<DownsEntity> downList = ds.GetDownsList(qp,ref rc);
                    rpDownList.DataSource = downList;
                    rpDownList.DataBind();

                    downlistpager.RecordCount = rc;
                    break;
            }
            // The title is set from the search key whatever the search type.
            SetTitle(key,"","",(int)Language.Font);
           
        }


        protected void downlistpager_PageChanged(object sender, EventArgs e)
        {
            // Rebinding after a page change picks up the pager's new CurrentPageIndex inside
            // BindData.
            BindData();
        }


        protected void newlistpager_Changed(object sender, EventArgs e)
        {
            BindData();
        }

        protected void prolistpager_changed(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Returns the picture icon tag when ispic is 1 and an empty string for any other value.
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
