/*
 * Searches English products, news or downloads for the key query value, with seachtype choosing
 * the list: 1 for products, 2 for news, 3 for downloads. Any other value binds nothing but still
 * sets the page title. Each case sets its pager's page size from the cached system settings and
 * adds a LIKE filter on one name column to a "Where 1 = 1" base. It then fetches the current page
 * and writes the total to that pager. All three pager handlers call BindData again, which follows
 * the same seachtype, so only the active list is rebound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
namespace CALDARIO.en.Module
{
    /// <summary>
    /// 内容检索
    /// </summary>
    public class seachResult : DataLayer.BasePage.UserAscx
    {
        private DataLayer.Content.EnPro pro;
        private DataLayer.Content.EnNews ns;
        private DataLayer.Content.EnDowns ds;
        protected DataList rpProList;
        protected DataLayer.WebControls.AspNetPager prolistpager;
        protected Repeater rpNewList;
        protected DataLayer.WebControls.AspNetPager newlistpager;
        protected Repeater rpDownList;
        protected DataLayer.WebControls.AspNetPager downlistpager;
        /// <summary>
        /// key and seachtype are read from the query string when the control is built. Both are
        /// marked not required and use 200 as the length argument.
        /// </summary>
        private string key = (string)Common.sink("key", MethodType.QueryString, 200, (int)DataRequired.NoRequired, DataType.String);
        public int seachtype = (int)Common.sink("seachtype", MethodType.QueryString, 200, (int)DataRequired.NoRequired, DataType.Int32);
        protected void Page_Load(object sender, EventArgs e)
        {
            pro = new DataLayer.Content.EnPro();
            ns = new DataLayer.Content.EnNews();
            ds = new DataLayer.Content.EnDowns();
            if (!this.IsPostBack)
                this.BindData();
        }
        private void BindData()
        {
            DataLayer.Components.QueryParam q = new DataLayer.Components.QueryParam();
            int totalcount = 0;
            StringBuilder sb = new StringBuilder();
            // The "Where 1 = 1" base lets each case add its condition with And without checking
            // whether it is the first one.
            sb.Append(" Where 1 = 1");
            switch (seachtype)
            {
                case 1:
                    // The page size is set on the pager before it is copied into q.PageSize, so
                    // the query and the pager agree on page boundaries.
                    this.prolistpager.PageSize = Common.GetSysSettingCache().FontProsNum;
                    // key passes through Common.inSQL and is wrapped in %…%, so a match can fall
                    // anywhere in EnProLongName; for example, key "pump" matches "Water Pump 3".
                    sb.AppendFormat(" And EnProLongName like '%{0}%' ",Common.inSQL(key));
                    q.Where = sb.ToString();
                    // Only the product case limits the returned columns and sorts, here by
                    // EnProSortOrder descending. The news and download cases set neither.
                    q.ReturnFields = "EnProLongName , EnProShortName , EnProDescp ,EnProPrice ,EnProPPice , EnProBigPic, EnProSmallPic";
                    q.Orderfld = "EnProSortOrder";
                    q.OrderType = (int)EnumHelper.OrderType.Desc;
                    q.PageIndex = prolistpager.CurrentPageIndex;
                    q.PageSize = prolistpager.PageSize;
                    List<DataLayer.Components.EnProductsEntity> proList = pro.GetEnProductsList(q, ref totalcount);
                    this.rpProList.DataSource = proList;
                    this.rpProList.DataBind();
                    this.prolistpager.RecordCount = totalcount;
                    break;
                case 2:
                    this.newlistpager.PageSize = Common.GetSysSettingCache().FontNewsNum;
                    // News matches on EnTitle, with the same %…% wrapping and the FontNewsNum page
                    // size.
                    sb.AppendFormat(" And [EnTitle] like '%{0}%'",Common.inSQL(key));
                    q.Where = sb.ToString();
                    q.PageIndex = this.newlistpager.CurrentPageIndex;
                    q.PageSize = this.newlistpager.PageSize;
                    List<DataLayer.Components.EnNewsEntity> newsList = ns.GetEnNewsList(q, ref totalcount);
                    this.rpNewList.DataSource = newsList;
                    this.rpNewList.DataBind();
                    this.newlistpager.RecordCount = totalcount;
                    break;
                case 3:
                    this.downlistpager.PageSize = Common.GetSysSettingCache().FontDownsNum;
                    sb.AppendFormat(" And EnDName like '%{0}%' ",Common.inSQL(key));
                    q.Where = sb.ToString();
                    q.PageIndex = this.downlistpager.CurrentPageIndex;
                    q.PageSize = this.downlistpager.PageSize;
                    // GetEnDownsList returns its count through an out parameter, while the product
                    // and news lists use ref.
                    List<DataLayer.Components.EnDownsEntity> downList =  ds.GetEnDownsList(q, out totalcount);
                    this.rpDownList.DataSource= downList;
                    this.rpDownList.DataBind();
                    this.downlistpager.RecordCount = totalcount;
                    break;
                
            }
            // SetTitle runs for every seachtype, using the key as given, empty second and third
            // arguments, and Language.En.
            SetTitle(key, "", "", (int)Language.En);
        }
        /// <summary>
        /// Each pager handler calls BindData, which reads the pager's new CurrentPageIndex for the
        /// active seachtype.
        /// </summary>
        protected void downlistpager_PageChanged(object sender, EventArgs e)
        {
            this.BindData();
        }
        protected void newlistpager_Changed(object sender, EventArgs e)
        {
            this.BindData();
        }
        protected void prolistpager_changed(object sender, EventArgs e)
        {
            this.BindData();
        }

        /// <summary>
        /// Returns the view-picture icon markup when ispic is 1 and an empty string for any other
        /// value; for example, 0 gives "".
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
