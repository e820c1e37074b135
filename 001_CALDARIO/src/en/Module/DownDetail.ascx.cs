/*
 * Shows one English download selected by the DId query value. BindData wraps the single entity in
 * a list so the repeater can bind it. It then builds DownClassPath as a link to EnDownIndex.aspx
 * followed by the category path, and passes the name, EnDKey and EnDDescp to SetTitle with
 * Language.En.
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
    /// 下载详细信息
    /// </summary>
    public class DownDetail : DataLayer.BasePage.UserAscx
    {
        private DataLayer.Content.EnDowns ds;
        private DataLayer.Content.EnDownClass dc;
        protected Repeater rpDownDetail;
        /// <summary>
        /// 当前下载ID
        /// </summary>
        private int DId = (int)Common.sink("DId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        /// <summary>
        /// DownClassPath is filled only in BindData, which runs only on the first load, so on
        /// postbacks it stays empty.
        /// </summary>
        public string DownClassPath = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            ds = new DataLayer.Content.EnDowns();
            dc = new DataLayer.Content.EnDownClass();
            if (!this.IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            List<EnDownsEntity> l = new List<EnDownsEntity>();
            EnDownsEntity de = ds.GetEnDownsEntity(DId);
            l.Add(de);
            this.rpDownDetail.DataSource = l;
            this.rpDownDetail.DataBind();
            // The category path comes from GetEnDownClassTitlePath for the download's EnDClassID,
            // with "EnDownIndex.aspx?DownClassId" passed as the second argument.
            DownClassPath = string.Format("<a href=\"EnDownIndex.aspx\" >All Downs</a>{0}", dc.GetEnDownClassTitlePath(de.EnDClassID, "EnDownIndex.aspx?DownClassId"));
            SetTitle(de.EnDName, de.EnDKey, de.EnDDescp, (int)Language.En);
        }
    }
}
