/*
 * Shows vote classes in a paged grid in descending order and lets an admin delete the checked
 * classes in one action. Page_Load creates the Votes data object on every request and binds the
 * grid only on first load. A page change rebinds using the pager's current index. RowCreated puts
 * a checkbox column in front of the grid's columns. Button2_Click reads the posted checkbox
 * values, deletes each class and its votes, and redirects with a message.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;

namespace CALDARIO.Admin.SysSetting.Vote
{
    public class VoteList : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected AspNetPager AspNetPager1;
        protected Button Button2;

        /// <summary>
        /// Created in Page_Load on every request, postbacks included, because Button2_Click runs
        /// after Page_Load and uses it.
        /// </summary>
        Votes vt;
        protected void Page_Load(object sender, EventArgs e)
        {
            vt = new Votes();
            if (!this.IsPostBack)
            {
                BindDataList();
            }
        }

        /// <summary>
        /// The total count comes back through reCount and is given to the pager after binding, so
        /// the pager can work out its pages. For example, 45 classes at a page size of 20 give 3
        /// pages.
        /// </summary>
        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.PageIndex = this.AspNetPager1.CurrentPageIndex;
            qp.PageSize = this.AspNetPager1.PageSize;
            qp.OrderType = (int)EnumHelper.OrderType.Desc;
            int reCount;
            List<VoteClassEntity> vclist = vt.GetVoteClassList(qp, out reCount);
            this.GridView1.DataSource = vclist;
            this.GridView1.DataBind();
            this.AspNetPager1.RecordCount = reCount;
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }
        /// <summary>
        /// Runs for the header row and for the other rows alike. Inserting at index 0 shifts every
        /// declared column one place right, so the header and the data rows must each gain a cell
        /// to stay aligned.
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int id;
            TableCell cell;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The delete button becomes visible only when the grid creates a header row.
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
                // Every row's checkbox has the name Checkbox, so the browser posts the checked
                // values as one comma-joined field, such as "3,7,12".
                cell.Text = string.Format(@" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />"
                  , id);
                e.Row.Cells.AddAt(0, cell);
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // The delete permission is checked before any posted input is read.
            base.CheckCurrentRole("LJ0034", PopedomType.Delete);
            //批量删除
            string ids = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            // "3,7,12" splits into three pieces. Any piece that is not an integer fails TryParse
            // and is skipped.
            string[] ids_arr = ids.Split(',');
            int id = 0;
            for (int i = 0; i < ids_arr.Length; i++)
            {
                if (int.TryParse(ids_arr[i], out id))
                {
                    VoteClassEntity vc = new VoteClassEntity();
                    vc.DataTable_Action_ = DataTable_Action.Delete;//删除模式
                    vc.ID = id;
                    vt.RUD_VoteClassEntity(vc);
                    // The class row is deleted first, then the votes filed under that class id.
                    vt.DelVoteByClassId(id);//删除对应问题
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", ids), Icon_Type.Information, Common.GetHomeBaseUrl("VoteList.aspx"));
        }
    }
}
