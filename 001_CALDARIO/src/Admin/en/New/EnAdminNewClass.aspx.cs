/*
 * Admin page that lists EnNewClass categories in a grid, with tree icons and checkbox bulk delete.
 * BindData fetches every category, sorted by EnClassPath, EnClassOrder and EnClassLeaf, and binds
 * them to GridView1. RowCreated adds a checkbox column, and RowDataBound draws indentation icons
 * from each row's level. Button2_Click reads the ticked IDs posted under the name "Checkbox" and
 * deletes each through DeteteCatClass.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DataLayer;
using DataLayer.Content;
using DataLayer.WebControls;
using DataLayer.Components;

namespace CALDARIO.Admin.en.New
{
    public partial class EnAdminNewClass : AdminBasePage
    {
        EnNewClass ennc;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Recreated on every request so the delete handler and ReturnClassName can use it on
            // postback.
            ennc = new EnNewClass();

            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }

        protected void BindData()
        {
            int Total = 0;
            QueryParam qp = new QueryParam();
            qp.Orderfld = "EnClassPath,EnClassOrder,EnClassLeaf";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.ReturnFields = "*";
            // The query sets order and return fields but no Where clause, so every category is
            // requested.
            List<EnNewClassEntity> ClassElist = ennc.GetEnNewClassList(qp, ref Total);
            this.GridView1.DataSource = ClassElist;
            GridView1.DataBind();

        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int n = 0;
            //checkbox标题
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The bulk-delete button is made visible only when a header row is created.
                this.Button2.Visible = true;
                TableCell c = new TableCell();
                c.Width = Unit.Pixel(5);
                // The header box calls a client SelectAll function. Every row box shares the name
                // Checkbox, so the browser posts their values as one comma-separated field.
                c.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, c);
            }
            //checkbox选择项
            else
            {
                // Every non-header row gets a checkbox whose value is that row's ID.
                n = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));

                TableCell c = new TableCell();
                c.Width = Unit.Pixel(5);
                c.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", n);
                e.Row.Cells.AddAt(0, c);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0002", PopedomType.Delete);

            string checkedIds = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);

            // For example, ticking 4 and 9 posts "4,9"; any entry that fails int.TryParse is
            // skipped.
            string[] ListIDs = checkedIds.Split(',');
            int id = 0;
            for (int i = 0; i < ListIDs.Length; i++)
            {
                if (int.TryParse(ListIDs[i], out id))
                {
                    // Each entity is loaded first, then handed to DeteteCatClass with the Delete
                    // action and its ID set.
                    EnNewClassEntity ennce = ennc.GetEnNewClassEntity(id);
                    ennce.DataTable_Action_ = DataTable_Action.Delete;
                    ennce.ID = id;
                    ennc.DeteteCatClass(ennce);
                }
            }
            // The message repeats the raw posted ID string.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", checkedIds), Icon_Type.Error, Common.GetHomeBaseUrl("EnAdminNewClass.aspx"));
        }

        public string ReturnClassName(int id)
        {
            string s = "";
            // ID 0 returns the fixed top-level label; any other ID is looked up by title.
            if (id == 0)
            {
                s = "顶级分类";
            }
            else
            {
                s = ennc.GetEnNewClassTitle(id);
            }
            return s;
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Literal Lit = (Literal)e.Row.FindControl("LitFirst");
                string spanFormat = "<span style=width:{0}px;text-align:right;display:inline-block;>{1}{2}</span>";
                string folderImg = "<img src=\"../../images/openfolder.gif\" align=absmiddle />";
                string fileImg = "<img src=\"../../images/file.gif\" align=absmiddle />";
                string lineImg = "<img src=\"../../images/t.gif\" align=absmiddle />";

                EnNewClassEntity ec = (EnNewClassEntity)e.Row.DataItem;
                int level = ec.EnClassLeaf;
                // Level 1 gets only a folder icon. Deeper levels get a right-aligned span 20px
                // wide per level, holding a line icon and a file icon; level 3, for example, gives
                // width 60.
                if (level == 1)
                {
                    Lit.Text = folderImg;
                }
                else
                    Lit.Text = string.Format(spanFormat, level * 20, lineImg, fileImg);
            }
        }
    }
}
