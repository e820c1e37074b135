/*
 * Lists the about entries in ascending AOrder and binds them to the rpShowAbout repeater, only on
 * the first load. The page size comes from the cached site setting IndexAboutNum.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Content;
using System.Collections.Generic;
using DataLayer.Components;
using DataLayer;

namespace CALDARIO.Module
{
    public class ShowAbout : System.Web.UI.UserControl
    {
        Abouts abs;

        protected Repeater rpShowAbout;

        protected void Page_Load(object sender, EventArgs e)
        {
            abs = new Abouts();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {

            QueryParam qp = new QueryParam();
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.Orderfld = "AOrder";
            // The cached setting caps how many entries one call returns; the count the call fills
            // in is not used afterwards.
            qp.PageSize = Common.GetSysSettingCache().IndexAboutNum;
            
            int count = 0;

            List<AboutsEntity> list = abs.GetAboutsList(qp, ref count);

            rpShowAbout.DataSource = list;
            rpShowAbout.DataBind();




        }
    }
}
