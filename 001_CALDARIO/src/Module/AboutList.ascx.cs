/*
 * Lists every about entry in the rpaboutlist repeater, ordered by AOrder ascending. Binding
 * happens only on the first load. The query sets no page index or size, only the sort.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Components;

namespace CALDARIO.Module
{
    public class AboutList : System.Web.UI.UserControl
    {
        private DataLayer.Content.Abouts abs;
        protected Repeater rpaboutlist;
        protected void Page_Load(object sender, EventArgs e)
        {
            abs = new DataLayer.Content.Abouts();
            if (!this.IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            DataLayer.Components.QueryParam q = new DataLayer.Components.QueryParam();
            q.Orderfld = "AOrder";
            q.OrderType = (int)EnumHelper.OrderType.Asc;
            int totalcount = 0;
            // totalcount is passed by reference as GetAboutsList requires. Only the returned list
            // is bound.
            List<DataLayer.Components.AboutsEntity> l = abs.GetAboutsList(q, ref totalcount);
            this.rpaboutlist.DataSource = l;
            this.rpaboutlist.DataBind();
        }
    }
}
