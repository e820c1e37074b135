/*
 * Shows one English news item, selected by NewId, and counts the view. On the first request,
 * BindData loads the item, checks access for its role and fills the public display fields. It then
 * sets the page title and meta data and saves the read count raised by one.
 */
using System;
using System.Web.UI.WebControls;
using DataLayer.Content;
using DataLayer.BasePage;
using DataLayer.Components;
using System.Web.Security;
using DataLayer;

namespace CALDARIO.en.Module
{
    public class NewDetail : UserAscx
    {
        EnNews ns;
        EnNewClass nc;
        protected Literal NewContent;

        protected void Page_Load(object sender, EventArgs e)
        {
            ns = new EnNews();
            nc = new EnNewClass();
            if (!IsPostBack)
                BindData();
        }

        /// <summary>
        /// Initialized when the control is created, so it is ready before Page_Load.
        /// </summary>
        private int NewId = Common.sink<int>("NewId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        public string NewTitle = "";
        public string NewAddDate = "";
        public string NewAutor = "";
        public string NewRcount = "";
        public string NewClassPath = "";

        private void BindData()
        {
            EnNewsEntity n = ns.GetEnNewsEntity(NewId);
            // 检查是否有权限浏览
            base.CheckUserLook(n.EnRoleId);
            NewTitle = n.EnTitle;
            NewAddDate = Common.formatDate(n.EnAddDate);
            NewAutor = n.EnPlusher;
            // The count is captured before the increment below, so the page shows the value
            // without this visit; for example, a stored 41 is shown as 41 and saved as 42.
            NewRcount = n.EnNewRcount.ToString();
            //显示内容
            NewContent.Text = n.EnNewContent;
            //对应的ClassName
            NewClassPath = string.Format("<a href=\"EnNewIndex.aspx\">All News</a>{0}", nc.GetEnNewClassTitlePath(n.EnClassId, "EnNewIndex.aspx?NewClassId"));
            base.SetTitle(NewTitle, n.EnNewKey, n.EnNewDesp, (int)Language.En);

            n.EnNewRcount += 1;
            n.DataTable_Action_ = DataTable_Action.Update;
            // Saving happens only on the first request, so postbacks do not add further views.
            ns.RUD_EnNewsEntity(n);

        }
    }
}
