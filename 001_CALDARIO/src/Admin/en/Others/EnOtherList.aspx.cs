/*
 * Lists other-information records in a paged, sortable grid with per-row checkboxes for bulk
 * delete. The where clause, sort field and sort direction live in ViewState. The pager, sort
 * headers and search button each change one of them and call BindDataList, which rebuilds the
 * query from all three plus the pager's page and size. RowCreated adds a select-all box to the
 * header and an ID checkbox to every other row, and Button2_Click splits the posted values into
 * IDs to delete.
 */
using System;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.WebControls;
using DataLayer.Components;

namespace CALDARIO.Admin.en.Others
{
    public partial class EnOtherList : AdminBasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {

            // Both data objects are recreated on every request because the postback handlers for
            // paging, sorting, delete and the class-title lookup use them.
            enoc = new DataLayer.Content.EnOtherClass();
            enoi = new DataLayer.Content.EnOtherInfo();

            if (!IsPostBack)
            {
                BindDataList();
            }
        }

        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.Where = SearchTerms;
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld = Orderfld;
            qp.OrderType = OrderType;
            int totalRecord = 0;

            // The keyword text goes in as its own argument, not inside the where string;
            // Search_Click's clause names a @p0 parameter instead of embedding the text.
            System.Collections.Generic.List<EnOtherInfoEntity> list = enoi.GetEnOtherInfoList(qp, ref totalRecord, Key_Input.Text);
            GridView1.DataSource = list;
            GridView1.DataBind();

            // The total filled in by the query, not the size of this page's list, sets the pager's
            // record count.
            AspNetPager1.RecordCount = totalRecord;
        }

        private DataLayer.Content.EnOtherClass enoc;
        private DataLayer.Content.EnOtherInfo enoi;


        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }
        /// <summary>
        /// Search: the information whose EnOtherTitle holds the keyword
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            SearchTerms = " Where EnOtherTitle like '%'||@p0||'%' ";
            // A new filter can leave fewer pages than the current index, so paging restarts at
            // page 1.
            AspNetPager1.CurrentPageIndex = 1;
            BindDataList();
        }

        private String SearchTerms
        {
            get
            {
                // Defaulting to ' Where 1=1 ' keeps a where clause present before any search.
                // Because the value sits in ViewState, paging and sorting keep the last search
                // filter.
                if (ViewState["SearchTerms"] == null) ViewState["SearchTerms"] = " Where 1=1 ";
                return (String)ViewState["SearchTerms"];
            }
            set { ViewState["SearchTerms"] = value; }
        }

        #region 排序
        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the column already sorted flips OrderType between 0 and 1, while clicking
            // another column keeps the current direction. From the defaults (EnAddDate, 1), a
            // click on EnAddDate gives 0, and a later click on another field keeps 0.
            if (Orderfld == e.SortExpression)
            {
                if (OrderType == 0)
                {
                    OrderType = 1;
                }
                else
                {
                    OrderType = 0;
                }
            }
            Orderfld = e.SortExpression;
            BindDataList();
        }

        public string Orderfld
        {
            get
            {
                // EnAddDate is the sort field until a header is clicked, paired with OrderType 1,
                // which RowCreated marks with the descending arrow.
                if (ViewState["sortOrderfld"] == null) ViewState["sortOrderfld"] = "EnAddDate";
                return (string)ViewState["sortOrderfld"];
            }

            set
            {
                ViewState["sortOrderfld"] = value;
            }
        }

        public int OrderType
        {
            get
            {
                if (ViewState["sortOrderType"] == null) ViewState["sortOrderType"] = 1;
                return (int)ViewState["sortOrderType"];
            }
            set
            {
                ViewState["sortOrderType"] = value;
            }
        }
        #endregion


        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int iid = 0;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The bulk-delete button becomes visible only when a header row is created.
                Button2.Visible = true;
                TableCell tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                tc.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                // The select-all cell is inserted at index 0 before the loop. It holds only text
                // and no controls, so the loop passes over it.
                e.Row.Cells.AddAt(0, tc);
                foreach (TableCell c in e.Row.Cells)
                {
                    if (c.Controls.Count > 0)
                    {
                        if (c.Controls[0] is LinkButton)
                        {
                            string sortField = ((LinkButton)c.Controls[0]).CommandArgument;
                            // The column whose LinkButton CommandArgument matches Orderfld gets an
                            // arrow image: OrderType 0 shows sort_asc and any other value
                            // sort_desc.
                            if (sortField == Orderfld)
                            {
                                LinkButton lb = (LinkButton)c.Controls[0];
                                lb.Text += string.Format("<img src='{0}' border='0'>", OrderType == 0 ? this.Page.ResolveUrl("~/Admin/images/sort_asc.gif") : this.Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                            }
                        }
                    }
                }
            }
            else
            {
                // Each non-header row reads ID from its data item and gets a checkbox named
                // Checkbox holding that value. Sharing one name lets all ticked IDs post under a
                // single key.
                iid = Convert.ToInt32(System.Web.UI.DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                tc.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", iid);
                e.Row.Cells.AddAt(0, tc);
            }
        }


        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0019", PopedomType.Delete);
            // The posted value holds the ticked IDs separated by commas. Pieces that do not parse
            // as int are skipped, so '3,7,x' deletes 3 and 7, each as its own Delete action.
            string cid = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            String[] al = cid.Split(',');
            int ii = 0;
            for (int iii = 0; iii < al.Length; iii++)
            {
                if (int.TryParse(al[iii], out ii))
                {
                    EnOtherInfoEntity eoi = new EnOtherInfoEntity();
                    eoi.DataTable_Action_ = DataTable_Action.Delete;
                    eoi.ID = ii;
                    enoi.RUD_EnOtherInfoEntity(eoi);
                }
            }
            // The message shows the raw posted string, not a count of rows removed.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", cid), Icon_Type.Success, Common.GetHomeBaseUrl("EnOtherList.aspx"));
        }


        public string ReturnClassName(int id)
        {
            // Looks up a class title by id through enoc, which Page_Load creates on every request.
            return enoc.GetEnOtherClassTitle(id);
        }
    }
}
