/*
 * Lists the English column categories in a grid and deletes the checked ones in bulk. BindData
 * loads every category sorted by path, order and depth, and binds them on the first GET and on
 * each pager change. As rows are built, RowCreated adds a select-all checkbox to the header and a
 * checkbox carrying the row ID to each other row. RowDataBound draws a folder icon for top-level
 * rows and an indented line-and-file icon for deeper ones. Button2_Click reads the checked IDs
 * back from the form and deletes each category, and ReturnClassName turns a parent ID into a
 * display name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DataLayer;
using DataLayer.Components;
using DataLayer.WebControls;
using DataLayer.Content;

namespace CALDARIO.Admin.en.Others
{
    /// <summary>
    /// 英文栏目管理
    /// </summary>
	public class EnAdminOtherClass : DataLayer.AdminBasePage
	{
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected AspNetPager AspNetPager1;
        protected Button Button2;

        #region 事件

        /// <summary>
        /// 事件：Page_Load
        /// </summary>
        private EnOtherClass enoc;
        protected void Page_Load(object sender, EventArgs e)
        {
            //实例化
            enoc = new EnOtherClass();

            if (!Page.IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 事件：数据DataBind
        /// </summary>
        protected void BindData()
        {
            QueryParam param = new QueryParam();            
            param.Orderfld = "EnClassPath,EnClassOrder,EnClassLeaf";
            param.OrderType = (int)EnumHelper.OrderType.Asc;
            param.ReturnFields = "*";
            int count = 0;
            // The call fills the count, and the grid is bound to the whole returned list.
            List<EnOtherClassEntity> enocl = enoc.GetEnOtherClassList(param, ref count);

            GridView1.DataSource = enocl;
            GridView1.DataBind();
        }

        /// <summary>
        /// 分页PageChanged
        /// </summary>
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            // Rebinds the grid by running the same query again.
            BindData();
        }

        /// <summary>
        /// GridView1_RowCreated添加表头与checkbox
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            //存放ID
            int ccid = 0;
            //批量按钮
            TableCell tc;
            //建立一个表头
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The bulk-delete button is shown only when the grid creates a header row.
                Button2.Visible = true;
                tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                // A cell is inserted at index 0 here and in every other row, which shifts the
                // remaining columns right and keeps them aligned; clicking it calls the page's
                // client SelectAll function.
                tc.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, tc);
            }
            else
            {
                // Every non-header row takes its ID from the item bound to it.
                ccid = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                // All row checkboxes share the name 'Checkbox', so the checked values are posted
                // together, comma-joined, e.g. '3,8,12'.
                tc.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", ccid);
                e.Row.Cells.AddAt(0, tc);
            }
        }

        /// <summary>
        /// 事件：批量删除
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Requires delete rights under 'LJ0017' before anything is removed.
            base.CheckCurrentRole("LJ0017", PopedomType.Delete);
            string str = Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String).ToString();
            string[] strall = str.Split(',');
            int ccid = 0;
            for (int i = 0; i < strall.Length; i++)
            {
                // Entries that do not parse as integers are skipped.
                if (int.TryParse(strall[i], out ccid))
                {
                    // The stored entity is loaded first, then marked for deletion and given its ID
                    // before it is passed to DeteteCatClass.
                    EnOtherClassEntity enocEntity = enoc.GetEnOtherClassEntity(ccid);
                    enocEntity.DataTable_Action_ = DataTable_Action.Delete;
                    enocEntity.ID = ccid;
                    enoc.DeteteCatClass(enocEntity);
                } 
            }
            // The message echoes the raw posted list of IDs.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", str), Icon_Type.Success, Common.GetHomeBaseUrl("EnAdminOtherClass.aspx"));
        }

        /// <summary>
        /// 返回父栏目
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string ReturnClassName(int id)
        {
            // ID 0 marks a top-level category and gets a fixed label; any other ID is looked up
            // for its title.
            string reStr = "";
            if (id == 0)
            {
                reStr = "顶级分类";
            }
            else
            {
                reStr = enoc.GetEnOtherClassTitle(id);
            }
            return reStr;
        }

        /// <summary>
        /// 绑定分层
        /// </summary>
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            Literal ltf;
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ltf = (Literal)e.Row.FindControl("LitFirst");
                string spanFormat = "<span style=width:{0}px;text-align:right;display:inline-block;>{1}{2}</span>";
                string folderImg = "<img src=\"../../images/openfolder.gif\" align=absmiddle />";
                string fileImg = "<img src=\"../../images/file.gif\" align=absmiddle />";
                string lineImg = "<img src=\"../../images/t.gif\" align=absmiddle />";
                EnOtherClassEntity en = (EnOtherClassEntity)e.Row.DataItem;
                // Depth 1 is the top level.
                int level = en.EnClassLeaf;
                //有效栏目
                if (level == 1)
                {
                    ltf.Text = folderImg;
                }
                else
                {
                    // Deeper rows get a right-aligned span 20 pixels wide per level, so level 3
                    // gives 60px, holding the line image followed by the file image.
                    ltf.Text = string.Format(spanFormat,level*20,lineImg,fileImg);
                }
            }
        }
}
        #endregion
}
