/*
 * Lists product categories as an indented tree in one grid and deletes checked categories in bulk.
 * BindData sorts rows by path so that children follow their parents. GridView1_RowDataBound
 * indents each row by its ClassLeaf depth. GridView1_RowCreated adds a checkbox carrying the row's
 * ID, and Button2_Click reads those IDs back for deletion.
 */
namespace CALDARIO.Admin.zh.Products
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using DataLayer;
    using DataLayer.Components;
    using DataLayer.Content;
    public class AdminProClass : AdminBasePage
    {
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected DataLayer.WebControls.AspNetPager AspNetPager1;
        protected Button Button2;
        ProClass pc;
        protected void Page_Load(object sender, EventArgs e)
        {
            pc = new ProClass();
            if (!this.Page.IsPostBack)
            {
                BindData();

            }
        }
        /// <summary>
        /// Sorting by ClassPath first puts each child right after its parent, because a child's
        /// path begins with the parent's path; ClassOrder and ClassLeaf then break ties.
        /// </summary>
        protected void BindData()
        {
            QueryParam qp=new QueryParam();
            qp.Orderfld = "ClassPath,ClassOrder,ClassLeaf";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.ReturnFields = "*";
            int count = 0;
            List<ProClassEntity> liste=pc.GetProClassList(qp,ref count);
            GridView1.DataSource = liste;
            GridView1.DataBind();
        }
        /// <summary>
        /// A page change reruns the same query.
        /// </summary>
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }
        /// <summary>
        /// A checkbox cell goes in at position 0 of every row: select-all in the header, the row's
        /// ID everywhere else, all posted under the name Checkbox.
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int id =0;
            TableCell nt;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                Button2.Visible = true;
                nt = new TableCell();
                nt.Width = Unit.Pixel(5);
                nt.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, nt);
            }
            else
            {
                id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                nt = new TableCell();
                nt.Width = Unit.Pixel(5);
                nt.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />",id);
                e.Row.Cells.AddAt(0, nt);
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0011", PopedomType.Delete);//权限检查
            // Posted values arrive comma-joined, e.g. "4,12". Each ID that parses is loaded and
            // passed to DeteteCatClass with the delete action, and unparsable entries are skipped.
            string check = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            string[] arry = check.Split(',');
            int id = 0;
            for (int i = 0; i < arry.Length; i++)
            {
                if (int.TryParse(arry[i], out id))
                {
                    ProClassEntity it = pc.GetProClassEntity(id);
                    it.DataTable_Action_=DataTable_Action.Delete;
                    it.ID=id;
                    pc.DeteteCatClass(it);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", check), Icon_Type.Information, Common.GetHomeBaseUrl("AdminProClass.aspx"));
        }
        /// <summary>
        /// ID 0 maps to the top-level label without a lookup.
        /// </summary>
        public string ReturnClassName(int id)
        {
            string ClassName = "";
            if (id == 0)
            {
                ClassName = "顶级分类";
            }
            else
            {
                ClassName = pc.GetProClassTitle(id);
            }
            return ClassName;
        }
        /// <summary>
        /// Indents each data row by its ClassLeaf depth. Depth 1 shows only a folder icon. Deeper
        /// rows get a right-aligned span of depth times 20 pixels holding a line and a file icon,
        /// so depth 3 gives 60 px.
        /// </summary>
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if(e.Row.RowType==DataControlRowType.DataRow)
            {
                Literal ll = (Literal)e.Row.FindControl("LitFirst");
                string spanFormat = "<span style=width:{0}px;text-align:right;display:inline-block;>{1}{2}</span>";
                string folderImg = "<img src=\"../../images/openfolder.gif\" align=absmiddle />";
                string fileImg = "<img src=\"../../images/file.gif\" align=absmiddle />";
                string lineImg = "<img src=\"../../images/t.gif\" align=absmiddle />";
                ProClassEntity pce = (ProClassEntity)e.Row.DataItem;
                int step = pce.ClassLeaf;
                if(step==1)
                {
                    ll.Text=folderImg;
                }
                else
                {
                    ll.Text = string.Format(spanFormat, step * 20, lineImg, fileImg);
                }
            }
        }
    }
}
