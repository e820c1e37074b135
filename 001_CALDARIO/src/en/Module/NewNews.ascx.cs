/*
 * Shows recent news titles in the rpNewNews repeater, using the News data object. Binding happens
 * only on the first load.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
namespace CALDARIO.en.Module
{
    public class NewNews : System.Web.UI.UserControl
    {
        protected Repeater rpNewNews;
        private DataLayer.Content.News ns;

        protected void Page_Load(object sender, EventArgs e)
        {
            ns = new DataLayer.Content.News();
            if (!this.IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            DataLayer.Components.QueryParam q = new DataLayer.Components.QueryParam();
            // The query asks only for the Title field and fetches page 1 with 10 rows, newest
            // AddDate first, so the repeater receives up to the ten latest items.
            q.ReturnFields = "Title";
            q.PageIndex = 1;
            q.PageSize = 10;
            q.Orderfld = "AddDate";
            q.OrderType = (int)EnumHelper.OrderType.Desc;
            int totalcount = 0;
            List<DataLayer.Components.NewsEntity> l = ns.GetNewsList(q, ref totalcount);
            this.rpNewNews.DataSource = l;
            this.rpNewNews.DataBind();
        }
    }
}
