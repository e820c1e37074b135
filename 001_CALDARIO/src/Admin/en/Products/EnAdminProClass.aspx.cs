/*
 * Lists product categories in a grid as an indented tree and deletes the checked categories in
 * bulk. Page_Load creates the EnProClass data object on every request and binds the grid only on
 * the first load. RowCreated adds a checkbox column and RowDataBound draws the tree indent.
 * Button2_Click reads the posted checkboxes and deletes each category through the same data
 * object.
 */
using System;
using System.Data;
using DataLayer;
using DataLayer.Components;
using DataLayer.WebControls;
using DataLayer.Content;
using System.Collections.Generic;

namespace CALDARIO.Admin.en.Products
{
    public partial class EnAdminProClass : AdminBasePage
    {
        /// <summary>
        /// Created again in Page_Load on each request, so every handler below can use it, including
        /// postback handlers that run after Page_Load.
        /// </summary>
        private EnProClass enpc = null;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            enpc = new EnProClass();
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }
        /// <summary>
        /// 绑定
        /// </summary>
        protected void BindData()
        {
            QueryParam q = new QueryParam();
            // Sorting by path first keeps each category right after its parent, so the grid reads
            // as a tree; order and leaf then break ties within a branch.
            q.Orderfld = "EnClassPath,EnClassOrder,EnClassLeaf";
            q.OrderType = (int)EnumHelper.OrderType.Asc;
            q.ReturnFields = "*";
            // Filled by reference with the total row count, which this method does not use.
            int count = 0;
            List<EnProClassEntity> elist = enpc.GetEnProClassList(q, ref count);
            GridView1.DataSource = elist;
            GridView1.DataBind();
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            // Re-runs the full query; the page index is not passed into it.
            BindData();
        }

        protected void GridView1_RowCreated(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            int sid = 0;
            // The header gets a select-all box and the other rows get a box of their own, both
            // inserted at cell 0 so every row keeps the same number of columns.
            if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.Header)
            {
                Button2.Visible = true;
                System.Web.UI.WebControls.TableCell headerCell = new System.Web.UI.WebControls.TableCell();//设置行属性值为表格头TableCell
                headerCell.Width = System.Web.UI.WebControls.Unit.Pixel(5);
                headerCell.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";//设置该单元格的值
                e.Row.Cells.AddAt(0, headerCell);//将该单元格插入到该行的指定位置
            }
            else
            {
                sid = Convert.ToInt32(System.Web.UI.DataBinder.Eval(e.Row.DataItem, "ID"));
                System.Web.UI.WebControls.TableCell headerCell = new System.Web.UI.WebControls.TableCell();
                headerCell.Width = System.Web.UI.WebControls.Unit.Pixel(5);
                // All row boxes share the name Checkbox, so the browser posts the checked IDs as
                // one comma-separated value, e.g. "4,7,9", which Button2_Click splits.
                headerCell.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", sid);
                e.Row.Cells.AddAt(0, headerCell);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // Permission is checked before any form data is read or any row is deleted.
            CheckCurrentRole("LJ0012", PopedomType.Delete);
            string iitem = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            string[] iarr = iitem.Split(',');
            int iid = 0;
            for (int i = 0; i < iarr.Length; i++)
            {
                // Entries that are not integers are skipped and the rest of the batch still runs.
                if (int.TryParse(iarr[i], out iid))
                {
                    EnProClassEntity entity = enpc.GetEnProClassEntity(iid);
                    entity.DataTable_Action_ = DataTable_Action.Delete;
                    entity.ID = iid;
                    enpc.DeteteCatClass(entity);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", iitem), Icon_Type.Information, Common.GetHomeBaseUrl("EnAdminProClass.aspx"));
        }

        public string ReturnClassName(int id)
        {
            string className = "";
            // ID 0 stands for the top of the tree and has no row to look up, so a fixed label is
            // returned.
            if (id == 0)
            {
                className = "顶级分类";
            }
            else
            {
                className = enpc.GetEnProClassTitle(id);
            }
            return className;
        }

        protected void GridView1_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
            {
                System.Web.UI.WebControls.Literal LitFirst = (System.Web.UI.WebControls.Literal)e.Row.FindControl("LitFirst");
                //要改变对齐的字符串列表
                string spanFormat = "<span style=width:{0}px;text-align:right;display:inline-block;>{1}{2}</span>";
                string folderImg = "<img src=\"../../images/openfolder.gif\" align=absmiddle />";
                string fileImg = "<img src=\"../../images/file.gif\" align=absmiddle />";
                string lineImg = "<img src=\"../../images/t.gif\" align=absmiddle />";
                EnProClassEntity rowData = (EnProClassEntity)e.Row.DataItem;
                // EnClassLeaf is used as the depth, with 1 meaning a top-level category.
                int level = rowData.EnClassLeaf;
                if (level == 1)
                {
                    LitFirst.Text = folderImg;
                }
                else
                {
                    // Deeper rows are right-aligned in a span 20 px wide per level, so a level-3
                    // row gets a 60 px span with the line and file images at its right edge.
                    LitFirst.Text = string.Format(spanFormat, level * 20, lineImg, fileImg);
                }
            }
        }
    }
}
