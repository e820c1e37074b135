/*
 * English control listing other-info entries a page at a time, for the class named by OtherClassId
 * in the query string or, when that is 0, for all classes. BindData runs on the first load and on
 * every pager change. It queries the page the pager points at, binds the repeater, and gives the
 * pager its total and labels. It then sets the breadcrumb in OtherClassPath and the page title
 * from the class.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
namespace CALDARIO.en.Module
{
    public class OtherList : DataLayer.BasePage.UserAscx
    {
        protected System.Web.UI.WebControls.Repeater rpOtherList;
        protected DataLayer.WebControls.AspNetPager otherlistpager;
        private int OtherClassId = (int)DataLayer.Common.sink("OtherClassId", DataLayer.MethodType.Request, 10, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Int32);
        private DataLayer.Content.EnOtherClass oc;
        private DataLayer.Content.EnOtherInfo oi;
        public string OtherClassPath = "";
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
            // Page size comes from the cached system settings and is set before it is copied into
            // the query.
            this.otherlistpager.PageSize = DataLayer.Common.GetSysSettingCache().FontOthersNum;
            List<DataLayer.Components.EnOtherInfoEntity> list = new List<DataLayer.Components.EnOtherInfoEntity>();
            DataLayer.Components.QueryParam qp = new DataLayer.Components.QueryParam();
            qp.PageIndex = this.otherlistpager.CurrentPageIndex;
            qp.PageSize = this.otherlistpager.PageSize;
            // count is filled by the query through ref and later becomes the pager's RecordCount.
            int count = 0;
            //如果全部
            if (OtherClassId == 0)
            {
                //显示全部
                list = oi.GetEnOtherInfoList(qp, ref count);
            }
            else
            {
                list = oi.GetEnOtherInfoListAllByClassId(OtherClassId, qp, ref count);
            }
            this.rpOtherList.DataSource = list;
            this.rpOtherList.DataBind();
            otherlistpager.FirstPageText = "First";
            otherlistpager.PrevPageText = "Pre";
            otherlistpager.NextPageText = "Next";
            otherlistpager.LastPageText = "Last";
            otherlistpager.CustomInfoHTML = "Record Count：{0}  Page：{1}{4}{2}  Record：{3}";
            otherlistpager.RecordCount = count;
            // OtherClassPath is set only inside BindData, so on a postback not raised by the pager
            // it stays empty for that request; the title-path links use
            // EnOtherIndex.aspx?OtherClassId as their base.
            this.OtherClassPath = string.Format("<a href=\"EnOtherIndex.aspx\">All Others</a>{0}", oc.GetEnOtherClassTitlePath(this.OtherClassId, "EnOtherIndex.aspx?OtherClassId"));
            string title = oc.GetEnOtherClassTitle(this.OtherClassId);
            // The title is set with the English language value.
            SetTitle(title, "", "", (int)Language.En);
        }

        /// <summary>
        /// Rebinding reads the pager's CurrentPageIndex again, so the list follows the page the
        /// pager now shows.
        /// </summary>
        protected void otherlistpager_Changed(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
