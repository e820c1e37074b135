/*
 * Shows one news item, selected by the NewId query value, and counts the view. On the first
 * request, BindData loads the item and checks the viewer's access for its role. It then fills the
 * public title, date, author, count and class path fields, raises the stored read count by one and
 * sets the page title and meta data.
 */
using System;
using System.Web.UI.WebControls;
using DataLayer.Content;
using DataLayer.BasePage;
using DataLayer.Components;
using DataLayer;

namespace CALDARIO.Module
{
    public class NewDetail : UserAscx
    {
        News ns;
        DataLayer.Content.NewClass nc;
        protected Literal NewContent;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            ns = new News();
            nc = new DataLayer.Content.NewClass();
            if (!IsPostBack)
                BindData();
        }

        /// <summary>
        /// Initialized when the control is created, so it is ready before Page_Load even though it
        /// is declared below it.
        /// </summary>
        private int NewId = Common.sink<int>("NewId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        public string NewTitle = "";
        public string NewAddDate = "";
        public string NewAutor = "";
        public string NewRcount = "";
        public string NewClassPath = "";

        private void BindData()
        {
            NewsEntity n = ns.GetNewsEntity(NewId);
            // 检查是否有权限浏览
            base.CheckUserLook(n.RoleId);
            NewTitle = n.Title;
            NewAddDate = Common.formatDate(n.AddDate);
            NewAutor = n.Plusher;
            //访问数加1
            int readCount = n.NewRcount + 1;
            NewRcount = readCount.ToString();
            //显示内容
            NewContent.Text = n.NewContent;
            //对应的ClassName
            NewClassPath = string.Format("<a href=\"NewIndex.aspx\">所有新闻</a>{0}", nc.GetNewClassTitlePath(n.ClassId, "NewIndex.aspx?NewClassId"));

            n.NewRcount = readCount;
            n.DataTable_Action_ = DataTable_Action.Update;
            // Writes the entity back with the new read count. This happens only on the first
            // request, so postbacks do not count the view again.
            ns.RUD_NewsEntity(n);
            base.SetTitle(NewTitle, n.NewKey, n.NewDesp, (int)Language.Font);
        }
    }
}
