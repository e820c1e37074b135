/*
 * Shows friend links a page at a time in GridView1. AspNetPager1's page index and size go into a
 * QueryParam, and the total count that comes back sets the pager's RecordCount. RowCreated puts a
 * checkbox cell at the front of every row. Button2_Click checks the delete right, splits the
 * posted checkbox values and deletes each numeric ID with its own RUD_FriendLinksEntity call.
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

namespace CALDARIO.Admin.SysSetting.FriendLink
{
    /// <summary>
    /// 友情链接列表: each link opens FriendLinksManger.aspx, ticked links are deleted together.
    /// </summary>
    public class FriendLinksList : AdminBasePage
    {
        /// <summary>
        /// These controls are declared here and matched to the markup by ID.
        /// </summary>
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected AspNetPager AspNetPager1;
        protected Button Button2;

        /// <summary>
        /// Created in Page_Load on each request; BindDataList and Button2_Click both use it.
        /// </summary>
        FriendLinks flk;
        protected void Page_Load(object sender, EventArgs e)
        {
            flk = new FriendLinks();
            // The grid is bound only on a first load. Paging rebinds it through
            // AspNetPager1_PageChanged.
            if (!this.IsPostBack)
            {
                BindDataList();
            }
        }

        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            // The pager's current page and page size select the rows; with PageSize 10, page 2
            // asks for rows 11 to 20.
            qp.PageIndex = this.AspNetPager1.CurrentPageIndex;
            qp.PageSize = this.AspNetPager1.PageSize;
            qp.OrderType = (int)EnumHelper.OrderType.Desc;
            int reCount;
            List<FriendLinksEntity> list = flk.GetFriendLinksList(qp, out reCount);
            this.GridView1.DataSource = list;
            this.GridView1.DataBind();
            // RecordCount is set from the count the query returns, so the pager can work out how
            // many pages there are, for example 25 records at 10 a page gives 3 pages.
            this.AspNetPager1.RecordCount = reCount;
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            // The pager has already moved CurrentPageIndex to the clicked page when it raises this
            // event, so rebinding reads the new page.
            BindDataList();
        }

        /// <summary>
        /// 添加选择框列, row IDs post under "Checkbox".
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            TableCell cell = new TableCell();
            cell.Width = Unit.Pixel(5);
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The delete button is made visible only when a header row is created.
                Button2.Visible = true;
                cell.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
            }
            else
            {
                // Every checkbox shares the name Checkbox, so the browser posts all ticked IDs
                // under one name, joined by commas.
                cell.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", DataBinder.Eval(e.Row.DataItem, "ID"));
            }
            // The cell is inserted at index 0 in RowCreated for every row type, which keeps the
            // header and body columns lined up.
            e.Row.Cells.AddAt(0, cell);
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0033", PopedomType.Delete);
            //批量删除
            string ids = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            int id = 0;
            // For "3,7,x", IDs 3 and 7 are deleted and "x" is skipped because TryParse fails.
            foreach (string s in ids.Split(','))
            {
                if (int.TryParse(s, out id))
                {
                    FriendLinksEntity fl = new FriendLinksEntity();
                    // Each delete uses a fresh entity that carries only the ID and the Delete
                    // action.
                    fl.DataTable_Action_ = DataTable_Action.Delete;
                    fl.ID = id;
                    flk.RUD_FriendLinksEntity(fl);
                }
            }
            // The message repeats the posted ID string as it was received.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", ids), Icon_Type.Success, Common.GetHomeBaseUrl("FriendLinksList.aspx"));
        }
    }
}
