/*
 * User control showing the ten newest news items. It requests page 1 of size 10 ordered by AddDate
 * descending, asks only for the Title field, and binds the result to rpNewNews on the first load;
 * the total count is not used.
 */
#region
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
#endregion

namespace CALDARIO.Module
{
    public partial class NewNews : System.Web.UI.UserControl
    {
        News ns;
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
            QueryParam qp = new QueryParam();
            qp.ReturnFields = "Title";
            qp.PageIndex = 1;
            qp.PageSize = 10;
            qp.Orderfld = "AddDate";
            qp.OrderType = (int)EnumHelper.OrderType.Desc;
            int Total = 0;
            List<NewsEntity> list = ns.GetNewsList(qp, ref Total);
            rpNewNews.DataSource = list;
            rpNewNews.DataBind();
        }
    }
}
