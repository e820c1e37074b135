/*
 * English about-page control that, on first load, loads one entry by AboutId. It publishes the
 * entry's title and content in public fields and sets the page title from it. When AboutId is 0,
 * it shows the first entry in EnOrderBy order instead.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.en.Module
{
    public class AboutDetail : DataLayer.BasePage.UserAscx
    {
        private int AboutId = (int)Common.sink("AboutId", DataLayer.MethodType.QueryString, 10, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Int32);
        private DataLayer.Content.EnAbouts abs;
        public string AboutTitle = "";
        public string AboutContent = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            abs = new DataLayer.Content.EnAbouts();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            // The lookup runs even for ID 0, and its result is kept if the ordered list turns out
            // empty.
            EnAboutsEntity aae = abs.GetEnAboutsEntity(AboutId);
            if (AboutId == 0)
            {
                QueryParam qp = new QueryParam();
                qp.Orderfld = "EnOrderBy";
                qp.OrderType = (int)EnumHelper.OrderType.Asc;
                int num = 0;
                List<EnAboutsEntity> list = abs.GetEnAboutsList(qp, out num);
                // The entry is replaced only when the count is nonzero; list[0] is the lowest
                // EnOrderBy.
                if (num != 0)
                    aae = list[0];
            }
            AboutContent = aae.EnContent;
            AboutTitle = aae.EnTitle;
            SetTitle(aae.EnTitle, "", "", (int)Language.En);
        }
    }
}
