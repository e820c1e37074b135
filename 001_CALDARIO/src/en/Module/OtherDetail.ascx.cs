/*
 * English detail control for one other-info item chosen by OId. On first load it fills the public
 * title, formatted date and breadcrumb fields. It puts the content into the OtherContent literal
 * and sets the page title, keywords and description from the item.
 */
using System;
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
    public class OtherDetail : DataLayer.BasePage.UserAscx
    {
        private int OId = (int)Common.sink("OId", DataLayer.MethodType.QueryString, 10, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Int32);
        private DataLayer.Content.EnOtherInfo oi;
        private DataLayer.Content.EnOtherClass oc;
        public string OtherTitle = "";
        public string AddDate = "";
        public string OtherClassPath = "";
        protected Literal OtherContent;
        protected void Page_Load(object sender, EventArgs e)
        {
            oc = new DataLayer.Content.EnOtherClass();
            oi = new DataLayer.Content.EnOtherInfo();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            EnOtherInfoEntity oie = oi.GetEnOtherInfoEntity(OId);
            OtherTitle = oie.EnOtherTitle;
            AddDate = Common.formatDate(oie.EnAddDate);
            // The content is written into the literal as HTML, exactly as stored.
            OtherContent.Text = oie.EnOtherContent;
            // The breadcrumb starts with an "All Other" link and continues with the path of the
            // item's own class, linked through EnOtherIndex.aspx with OtherClassId.
            OtherClassPath = string.Format("<a href=\"EnOtherIndex.aspx\">All Other</a>{0}", oc.GetEnOtherClassTitlePath(oie.EnOtherClassId, "EnOtherIndex.aspx?OtherClassId"));
            SetTitle(OtherTitle, oie.EnOtherKey, oie.EnOtherDescp,(int)Language.En);
        }
    }
}
