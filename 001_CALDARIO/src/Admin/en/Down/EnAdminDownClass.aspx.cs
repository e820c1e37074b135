/*
 * Shows the download category tree in a grid and deletes the ticked categories. BindData loads all
 * categories sorted by path, order and level, so each child sits under its parent. RowDataBound
 * then indents each row by its level with folder, line and file icons. Button2_Click loads each
 * ticked category by ID and passes it to DeteteCatClass.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.Admin.en.Down
{
    public partial class EnAdminDownClass : DataLayer.AdminBasePage
    {
        EnDownClass dc = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This is created on every request because the delete handler and ReturnClassName use
            // it on postbacks.
            dc = new EnDownClass();//实例栏目类的数据层
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }
        //绑定栏目数据
        protected void BindData()
        {
            QueryParam qp = new QueryParam();
            // Sorting by path first keeps each category next to its parent, and order and level
            // then place siblings within that parent.
            qp.Orderfld = "EnClassPath,EnClassOrder,EnClassLeaf";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.ReturnFields = "*";
            int iCount = 0;
            // No page index, page size or filter is set on this query, and the pager's RecordCount
            // is never set here.
            List<EnDownClassEntity> TableList = dc.GetEnDownClassList(qp, ref iCount);
            GridView1.DataSource = TableList;
            GridView1.DataBind();
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            // This calls the same BindData, which does not read the pager.
            BindData();
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int i = 0;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                Button2.Visible = true;
                TableCell cell = new TableCell();
                cell.Width = Unit.Pixel(5);
                cell.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, cell);
            }
            else
            {
                // Every non-header row gets a checkbox named Checkbox carrying its ID, and
                // Button2_Click reads back that shared field.
                i = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell cell1 = new TableCell();
                cell1.Width = Unit.Pixel(5);
                cell1.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", i);
                e.Row.Cells.AddAt(0, cell1);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // The delete right for this page's code is checked before any category is removed.
            CheckCurrentRole("LJ0007", PopedomType.Delete);

            string strid = Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.NoRequired, DataType.String) as string;
            string[] ids = strid.Split(',');
            int iid = 0;
            for (int i = 0; i < ids.Length; i++)
            {
                if (int.TryParse(ids[i], out iid))
                {
                    // The stored entity is loaded before the Delete action is set, so
                    // DeteteCatClass receives the category's saved fields and not just its ID.
                    // Pieces of the posted list that are not integers are skipped.
                    EnDownClassEntity ec = dc.GetEnDownClassEntity(iid);
                    ec.DataTable_Action_ = DataLayer.DataTable_Action.Delete;
                    ec.ID = iid;
                    dc.DeteteCatClass(ec);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", strid), Icon_Type.Success, Common.GetHomeBaseUrl("EnAdminDownClass.aspx"));
        }

        /// <summary>
        /// 返回大类名称
        /// </summary>
        /// <param name="id">大类编号</param>
        /// <returns></returns>
        public string ReturnClassName(int id)
        {
            string ClassName = "";
            // Example: an id of 0 returns the top-level category label, and any other id is looked
            // up as a category title.
            if (id == 0)
            {
                ClassName = "顶级分类";
            }
            else
            {
                ClassName = dc.GetEnDownClassTitle(id);
            }
            return ClassName;
        }
        
        /// <summary>
        /// 单项绘制事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Literal LitFirst = (Literal)e.Row.FindControl("LitFirst");

                string spanFormat = "<span style=width:{0}px;text-align:right;display:inline-block;>{1}{2}</span>";
                string folderImg = "<img src=\"../../images/openfolder.gif\" align=absmiddle />";
                string fileImg = "<img src=\"../../images/file.gif\" align=absmiddle />";
                string lineImg = "<img src=\"../../images/t.gif\" align=absmiddle />";

                EnDownClassEntity rowData = (EnDownClassEntity)e.Row.DataItem;

                int level = rowData.EnClassLeaf;

                // Level 1 rows get only the open folder icon.
                if (level == 1)
                {
                    LitFirst.Text = folderImg;

                }
                else
                {
                    // Deeper rows get a right-aligned span 20 px wide per level holding a line
                    // icon and a file icon. Example: level 3 gives a 60 px span.
                    LitFirst.Text = string.Format(spanFormat, level * 20, lineImg, fileImg);
                }
            }
        }
    }
}
