/*
 * English side module that binds a repeater to news entries fetched through GetNewsList, only on
 * the first load.
 */
using System;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.en.Module
{
    public class HotNews : System.Web.UI.UserControl
    {
        private News ns;
        protected System.Web.UI.WebControls.Repeater rpHotNews;
        protected void Page_Load(object sender, EventArgs e)
        {
            ns = new News();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            // Page 1 with a page size of 10, sorted by NewRcount descending, gives the ten entries
            // with the highest NewRcount. Only the Title field is requested.
            QueryParam qm = new QueryParam();
            qm.ReturnFields = "Title";
            qm.PageIndex = 1;
            qm.PageSize = 10;
            qm.Orderfld = "NewRcount";
            qm.OrderType = (int)DataLayer.EnumHelper.OrderType.Desc;
            int totalcount = 0;
            System.Collections.Generic.List<NewsEntity> hotnewsList = ns.GetNewsList(qm, ref totalcount);
            rpHotNews.DataSource = hotnewsList;
            rpHotNews.DataBind();
        }
    }
}
