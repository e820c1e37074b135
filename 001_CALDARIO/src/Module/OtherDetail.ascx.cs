/*
 * Shows one "other information" record chosen by the OId query-string value, read when the control
 * is built (at most 10 characters, not required). On the first load BindData fetches the entity
 * and copies its title, formatted date and content into the public fields and the literal. It
 * builds a breadcrumb from a fixed root link plus the category path, and passes the title,
 * OtherKey and OtherDescp to the inherited SetTitle.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Content;
using DataLayer;
using DataLayer.Components;
using DataLayer.BasePage;

namespace CALDARIO.Module
{
    /*-CALDARIO----------其他信息详情-*/
    public class OtherDetail : UserAscx
    {
        protected Literal OtherContent;

        public string OtherTitle = "";
        public string AddDate = "";

        public string OtherClassPath = "";

        //传递分类ID
        int OId = (int)Common.sink("OId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);



        //信息对象
        private OtherInfo oi;
        //分类对象
        private DataLayer.Content.OtherClass oc;

        protected void Page_Load(object sender, EventArgs e)
        {

            //初始化
            oc = new DataLayer.Content.OtherClass();
            oi = new OtherInfo();

            if (!this.IsPostBack)
            {
                //绑定数据
                BindData();
            }
        }


        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            OtherInfoEntity oie = oi.GetOtherInfoEntity(OId);
            OtherTitle = oie.OtherTitle;
            AddDate = Common.formatDate(oie.AddDate);
            OtherContent.Text = oie.OtherContent;

            // The path helper is given the base URL "OtherIndex.aspx?OtherClassId", and its output
            // follows the fixed "其他信息" root link.
            OtherClassPath = string.Format("<a href=\"OtherIndex.aspx\">其他信息</a>{0}", oc.GetOtherClassTitlePath(oie.OtherClassId, "OtherIndex.aspx?OtherClassId"));


            SetTitle(OtherTitle, oie.OtherKey, oie.OtherDescp, (int)Language.Font);


        }
    }
}
