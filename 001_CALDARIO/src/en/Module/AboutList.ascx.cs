/*
 * Lists every English about entry in the rpaboutlist repeater, ordered by EnOrderBy ascending.
 * Binding happens only on the first load, and the query sets only the sort, with no page index or
 * size.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;

namespace CALDARIO.en.Module
{
    public class AboutList : System.Web.UI.UserControl
    {
        private DataLayer.Content.EnAbouts abs;
        protected Repeater rpaboutlist;
        protected void Page_Load(object sender, EventArgs e)
        {
            abs = new DataLayer.Content.EnAbouts();
            if (!this.IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            DataLayer.Components.QueryParam q = new DataLayer.Components.QueryParam();
            q.Orderfld = "EnOrderBy";
            q.OrderType = (int)EnumHelper.OrderType.Asc;
            int totalcount = 0;
            // GetEnAboutsList returns its count through an out parameter, unlike the ref form used
            // by the other lists here. Only the returned list is bound.
            List<DataLayer.Components.EnAboutsEntity> l = abs.GetEnAboutsList(q, out totalcount);
            this.rpaboutlist.DataSource = l;
            this.rpaboutlist.DataBind();
        }
    }
}
