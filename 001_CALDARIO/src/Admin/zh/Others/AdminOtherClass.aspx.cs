/*
 * Lists every information category in one grid, with checkboxes for batch deletion. BindData loads
 * the full list on the first request, and the pager event rebinds that same full list.
 * GridView1_RowCreated puts a checkbox cell at position 0 in the header and in each data row, and
 * each row's checkbox carries that row's ID. GridView1_RowDataBound draws a folder icon, or an
 * indented file icon, into the LitFirst literal depending on ClassLeaf. Button2_Click reads the
 * checked IDs from the posted Checkbox values and passes each stored entity to DeteteCatClass.
 */
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

namespace CALDARIO.Admin.zh.Others
{
    public partial class AdminOtherClass : AdminBasePage
    {
        #region 信息分类
        OtherClass oc;
        #endregion

        #region private events

        protected void Page_Load(object sender, EventArgs e)
        {
           oc = new OtherClass();
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        protected void BindData()
        {
           
            QueryParam query = new QueryParam();
            query.Orderfld = "ClassPath,ClassOrder,ClassLeaf";
            query.OrderType = (int)EnumHelper.OrderType.Asc;
            query.ReturnFields = "*";
            int record = 0;
            List<OtherClassEntity> list = oc.GetOtherClassList(query, ref record);
            GridView1.DataSource = list;
            GridView1.DataBind();
        }

        #endregion 

        #region protected events

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            // The query in BindData takes nothing from the pager, so every page change binds the
            // same list.
            BindData();
        }

        /// <summary>
        /// 栏目表表格行创建事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int id = 0;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The delete button is shown only when a header row is created; by default a
                // GridView with no rows creates no header.
                Button2.Visible = true;
                TableCell headTc = new TableCell();
                headTc.Width = Unit.Pixel(5);
                headTc.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, headTc);
            }
            //如果不是行头
            else
            {
                 id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell Tc = new TableCell();
                Tc.Width = Unit.Pixel(5);
                // All row checkboxes share the name Checkbox, so the checked ones post together
                // under that one name.
                Tc.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", id);
                e.Row.Cells.AddAt(0, Tc);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0016", PopedomType.Delete);
            // Only checked boxes are posted, and their values arrive as one comma-joined string,
            // for example "4,9".
            string sCheckboxList = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required,
                DataType.String);
            string[] Sarr = sCheckboxList.Split(',');
            int id = 0;
            for (int i = 0; i < Sarr.Length; i++)
            {
                // Parts that are not integers are skipped.
                if (int.TryParse(Sarr[i], out id))
                {
                    // The stored entity is loaded first, and the delete call gets the whole entity
                    // rather than the ID alone.
                    OtherClassEntity entity = oc.GetOtherClassEntity(id);
                    entity.DataTable_Action_ = DataTable_Action.Delete;
                    entity.ID = id;
                    oc.DeteteCatClass(entity);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", sCheckboxList), Icon_Type.Success,
                Common.GetHomeBaseUrl("AdminOtherClass.aspx"));

        }

        public string ReturnClassName(int id)
        {
            string retstr = "";
            // ID 0 stands for the top level, which has no stored row, so a fixed label is returned
            // instead.
            if (id == 0) { retstr = "顶级分类"; } else { retstr = oc.GetOtherClassTitle(id); }
            return retstr;
        }
        #endregion
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows carry an entity and a LitFirst literal.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Literal LitFirst = (Literal)e.Row.FindControl("LitFirst");
                string spanFormat = "<span style=width:{0}px;text-align:right;display:inline-block;>{1}{2}</span>";
                string folderImg = "<img src=\"../../images/openfolder.gif\" align=absmiddle />";
                string fileImg = "<img src=\"../../images/file.gif\" align=absmiddle />";
                string lineImg = "<img src=\"../../images/t.gif\" align=absmiddle />";
                OtherClassEntity entity = (OtherClassEntity)e.Row.DataItem;
                int leaf = entity.ClassLeaf;

                if (leaf == 1)
                {
                    // ClassLeaf 1 shows only the folder icon, without indentation.
                    LitFirst.Text = folderImg;
                }
                else
                {
                    // The span is ClassLeaf times 20 pixels wide, with the line and file icons
                    // right-aligned in it; for example, ClassLeaf 3 gives a 60px span.
                    LitFirst.Text = string.Format(spanFormat, leaf * 20, lineImg, fileImg);
                }
            }
        }
    }
}
