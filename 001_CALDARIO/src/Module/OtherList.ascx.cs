/*
 * Lists other-info items one page at a time, optionally filtered by the OtherClassId query value,
 * and sets the breadcrumb path and page title for that class. BindData runs on the first load and
 * again whenever the pager changes page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Content;
using DataLayer.BasePage;
using DataLayer;
using DataLayer.Components;
using System.Collections.Generic;

namespace CALDARIO.Module
{
    public partial class OtherList : UserAscx
    {

        #region 初始化变量

        private int OtherClassId = Common.sink<int>("OtherClassId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        /// <summary>
        /// Public field holding the breadcrumb HTML set in BindData.
        /// </summary>
        public string OtherClassPath="";
        DataLayer.Content.OtherClass oc;
        OtherInfo oi;

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            oc = new DataLayer.Content.OtherClass();
            oi = new OtherInfo();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            // Page size comes from the cached site settings and is set before the query, so the
            // query and the pager agree.
            otherlistpager.PageSize = Common.GetSysSettingCache().FontOthersNum;
            List<OtherInfoEntity> list=new List<OtherInfoEntity>();
            QueryParam Qp = new QueryParam();
            Qp.PageIndex = otherlistpager.CurrentPageIndex;
            Qp.PageSize = otherlistpager.PageSize;

            int count = 0;
            // A class id of 0 lists the items of every class.
            if (OtherClassId == 0)
            {
                list = oi.GetOtherInfoList(Qp, ref count);
            }
            else
            {
                list = oi.GetOtherInfoListAllByClassId(OtherClassId, Qp, ref count);
            }
            rpOtherList.DataSource = list;
            rpOtherList.DataBind();
            // RecordCount takes the total filled in by the query, which lets the pager work out
            // its page links.
            otherlistpager.RecordCount = count;
            OtherClassPath = string.Format("<a href=\"OtherIndex.aspx\">所有其他信息</a>{0}", oc.GetOtherClassTitlePath(OtherClassId, "OtherIndex.aspx?OtherClassId"));
            string ClassTitle = oc.GetOtherClassTitle(OtherClassId);
            SetTitle(ClassTitle, "", "", (int)Language.Font);
        }




        protected void otherlistpager_Changed(object sender, EventArgs e)
        {
            BindData();
        }

    }
}
