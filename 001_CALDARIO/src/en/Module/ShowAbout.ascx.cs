/*
 * Shows English about entries in the rpShowAbout repeater, ordered by EnOrderBy ascending. Binding
 * happens only on the first load.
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
    /// <summary>
    /// 企业文化
    /// </summary>
    public class ShowAbout : System.Web.UI.UserControl
    {

        private DataLayer.Content.EnAbouts enabs;
        protected Repeater rpShowAbout;
        protected void Page_Load(object sender, EventArgs e)
        {
            enabs = new DataLayer.Content.EnAbouts();
            if (!this.IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            DataLayer.Components.QueryParam q = new DataLayer.Components.QueryParam();
            q.OrderType = (int)EnumHelper.OrderType.Asc;
            q.Orderfld = "EnOrderBy";
            // The number of entries comes from IndexAboutNum in the cached system settings. No
            // PageIndex is set, so the query's default page is used.
            q.PageSize = Common.GetSysSettingCache().IndexAboutNum;
            int totalcount = 0;
            List<DataLayer.Components.EnAboutsEntity> l = enabs.GetEnAboutsList(q, out totalcount);
            this.rpShowAbout.DataSource = l;
            this.rpShowAbout.DataBind();
        }
    }
}
