/*
 * Lists news categories in a grid and batch-deletes the ones whose checkboxes are ticked.
 * Page_Load creates the category data object on every request, because the handlers below depend
 * on it. The grid is bound only on the first load and again when the pager changes page.
 * RowCreated adds a checkbox column, and RowDataBound draws each category's icon and indent. On
 * postback, Button2_Click reads the checked ids back from the form under the shared checkbox name.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Admin.zh.New
{
    public class AdminNewClass : DataLayer.AdminBasePage
    {
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected DataLayer.WebControls.AspNetPager AspNetPager1;
        protected Button Button2;
        private DataLayer.Content.NewClass nc;

        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new NewClass();
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }
        //绑定列表
        protected void BindData() {
            DataLayer.Components.QueryParam qp = new DataLayer.Components.QueryParam();
            // Rows come back sorted by ClassPath first, then ClassOrder, then ClassLeaf; this
            // sequence is what RowDataBound indents.
            qp.Orderfld = "ClassPath,ClassOrder,ClassLeaf";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.ReturnFields = "*";
            // RowCount is filled by reference, but nothing here reads it afterwards.
            int RowCount = 0;
            List<NewClassEntity> list = nc.GetNewClassList(qp,ref RowCount);
            this.GridView1.DataSource = list;
            this.GridView1.DataBind();
        }
        //分页切换触发事件
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }
        //行创建
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int Uid = 0;
            // The header gets a select-all checkbox that calls client-side SelectAll(), and it
            // also makes the batch-delete button visible.
            if (e.Row.RowType == DataControlRowType.Header)//表示是表头
            {
                Button2.Visible = true;
                TableCell cell = new TableCell();
                cell.Width = Unit.Pixel(5);
                cell.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                // The new cell goes in at index 0 in both the header and the data rows, so the
                // checkbox column stays aligned.
                e.Row.Cells.AddAt(0, cell);
            }
            else//表示是数据行
            {
                Uid = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell cell = new TableCell();
                cell.Width = Unit.Pixel(5);
                // Every data checkbox uses the name 'Checkbox', so the checked ids post as one
                // comma-joined field, which Button2_Click splits.
                cell.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", Uid);
                e.Row.Cells.AddAt(0, cell);
            }
        }
        //批量删除
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Delete permission is checked before any posted input is read.
            CheckCurrentRole("LJ0001", PopedomType.Delete);
            string checkedIds = (string)DataLayer.Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            string[] strid = checkedIds.Split(',');
            int nid = 0;
            for (int i = 0; i < strid.Length; i++)
            {
                // Entries that are not integers are skipped; for example, "3,x,7" deletes
                // categories 3 and 7 only.
                if (int.TryParse(strid[i], out nid))
                {
                    // The stored entity is loaded first, then marked for deletion, before it is
                    // passed to DeteteCatClass.
                    NewClassEntity NCE = nc.GetNewClassEntity(nid);
                    NCE.DataTable_Action_ = DataTable_Action.Delete;
                    NCE.ID = nid;
                    nc.DeteteCatClass(NCE);
                }
            }
            // The message shows the raw id list HTML-encoded and then sends the user back to this
            // list page.
            DataLayer.EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", HttpUtility.HtmlEncode(checkedIds)), Icon_Type.None, Common.GetHomeBaseUrl("AdminNewClass.aspx"));
        }
        //返回栏目值
        public string ReturnClassName(int id)
        {
            string name = "";
            if (id == 0)
            {
                name = "顶级分类";
            }
            else
            {
                name = nc.GetNewClassTitle(id);
            }
            return name;
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Literal li = (Literal)e.Row.FindControl("LitFirst");
                string spanFormat = "<span style=width:{0}px;text-align:right;display:inline-block;>{1}{2}</span>";
                string folderImg = "<img src=\"../../images/openfolder.gif\" align=absmiddle />";
                string fileImg = "<img src=\"../../images/file.gif\" align=absmiddle />";
                string lineImg = "<img src=\"../../images/t.gif\" align=absmiddle />";
                NewClassEntity ne = (NewClassEntity)e.Row.DataItem;
                int ClassLeaf = ne.ClassLeaf;
                // A ClassLeaf of 1 gets only the open-folder icon. Any other value is indented by
                // ClassLeaf × 20 px; for example, ClassLeaf 3 gives a 60 px right-aligned span
                // that holds the line and file icons.
                if (ClassLeaf == 1)
                {
                    li.Text = folderImg;
                }
                else
                {
                    li.Text = string.Format(spanFormat, ClassLeaf * (20), lineImg, fileImg);
                }
            }
        }
    }
}
