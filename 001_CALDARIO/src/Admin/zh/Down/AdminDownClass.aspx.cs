/*
 * Shows download categories as an indented tree in one grid and deletes checked categories in
 * bulk. Page_Load creates the data objects on every request, and BindData runs on first load and
 * on pager changes. RowCreated adds the checkbox column, and RowDataBound picks each row's icon
 * from its level. Button2_Click reads the comma-joined posted checkbox values, loads each category
 * and passes it to DownClass for deletion.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.WebControls;
using DataLayer.Content;

namespace CALDARIO.Admin.zh.Down
{
    public class AdminDownClass : AdminBasePage
    {
        private DownClass dc;
        private Downs ds;
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected AspNetPager AspNetPager1;
        protected Button Button2;
        protected void Page_Load(object sender, EventArgs e)
        {
            this.dc = new DownClass();
            this.ds = new Downs();
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }
        /// <summary>
        /// Sorts ascending by ClassPath, then ClassOrder, then ClassLeaf, so rows with the same
        /// path stay together. No page index or size is set on the query.
        /// </summary>
        protected void BindData()
        {
            QueryParam qp = new QueryParam();
            qp.Orderfld = "ClassPath,ClassOrder,ClassLeaf";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.ReturnFields = "*";
            int reCount = 0;
            List<DownClassEntity> dce = dc.GetDownClassList(qp, ref reCount);
            GridView1.DataSource = dce;
            GridView1.DataBind();
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Adds a select-all checkbox to the header and an ID-valued checkbox to every other row.
        /// Inserting at index 0 keeps the header and data cells aligned by adding one cell to each.
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int id;
            TableCell cell;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                Button2.Visible = true;
                cell = new TableCell();
                cell.Width = Unit.Pixel(5);
                cell.Text = @" <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, cell);
            }
            else
            {
                id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                cell = new TableCell();
                cell.Width = Unit.Pixel(5);
                cell.Text = string.Format(@" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />"
                  , id);
                e.Row.Cells.AddAt(0, cell);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // The delete permission for this module is checked before any posted ids are read.
            base.CheckCurrentRole("LJ0006", PopedomType.Delete);
            //批量删除
            string ids = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            // Posted values arrive comma-joined, such as "4,9". Pieces that are not integers are
            // skipped by TryParse.
            string[] ids_arr = ids.Split(',');
            int id = 0;
            for (int i = 0; i < ids_arr.Length; i++)
            {
                if (int.TryParse(ids_arr[i], out id))
                {
                    // The stored entity is loaded first, so DeteteCatClass receives its saved
                    // fields along with the delete mode and the ID.
                    DownClassEntity dce = dc.GetDownClassEntity(id);
                    dce.DataTable_Action_ = DataLayer.DataTable_Action.Delete;//删除模式
                    dce.ID = id;
                    dc.DeteteCatClass(dce);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", ids), Icon_Type.Information, Common.GetHomeBaseUrl("AdminDownClass.aspx"));
        }
        /// <summary>
        /// Turns a parent id into display text. Id 0 gives the fixed top-level label, and any other
        /// id is looked up through GetDownClassTitle.
        /// </summary>
        public string ReturnClassName(int id)
        {
            string retStr = "";
            if (id == 0)
            {
                retStr = "顶级分类";
            }
            else
            {
                retStr = dc.GetDownClassTitle(id);
            }
            return retStr;
        }

        /// <summary>
        /// Only data rows get an icon. Level 1 shows the open-folder image. Deeper levels get a
        /// right-aligned span 20 px per level wide, holding the line and file images. For example,
        /// level 3 gives a 60 px span, so its icons sit further right than level 2's 40 px.
        /// </summary>
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The row template must contain a Literal with ID LitFirst; otherwise FindControl
                // returns null and setting Text throws.
                Literal LitFirst = (Literal)e.Row.FindControl("LitFirst");
                string spanFormat = "<span style=width:{0}px;text-align:right;display:inline-block;>{1}{2}</span>";
                string folderImg = "<img src=\"../../images/openfolder.gif\" align=absmiddle />";
                string fileImg = "<img src=\"../../images/file.gif\" align=absmiddle />";
                string lineImg = "<img src=\"../../images/t.gif\" align=absmiddle />";
                // The cast holds because BindData binds a List of DownClassEntity.
                DownClassEntity dcl = (DownClassEntity)e.Row.DataItem;
                int nLeaf = dcl.ClassLeaf;
                if (nLeaf == 1)
                {
                    LitFirst.Text = folderImg;
                }
                else
                {
                    LitFirst.Text = string.Format(spanFormat, nLeaf * 20, lineImg, fileImg);
                }
            }
        }
    }
}
