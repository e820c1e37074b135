/*
 * Shows English-language orders in a paged, sortable grid and deletes ticked orders in bulk. Sort
 * field and direction are kept in ViewState so they survive postbacks. The pager and column
 * headers change them and call BindDataList, which queries one page under a fixed language filter.
 * RowCreated injects the checkbox column, Button2_Click deletes each ticked ID, and ReturnState
 * turns a numeric state into a display label.
 */
using System;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.WebControls;
using DataLayer.Components;

namespace CALDARIO.Admin.en.Products
{
    public partial class EnAdminOrderList : DataLayer.AdminBasePage
    {


        protected void Page_Load(object sender, EventArgs e)
        {
            // OrderList is recreated each request since paging, sorting and delete all run on
            // postbacks.
            ol = new DataLayer.Content.OrderList();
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
            // The filter is fixed to the English orders (Orderlanguage Language.En).
            qp.Where = string.Format(" where Orderlanguage = {0}", (int)Language.En);

            // GetOrderListList fills totalRecord through ref, and that total, not the list size,
            // drives the pager below.
            System.Collections.Generic.List<OrderListEntity> list = ol.GetOrderListList(qp, ref totalRecord);
            GridView1.DataSource = list;
            GridView1.DataBind();

            AspNetPager1.RecordCount = totalRecord;
        }


        private DataLayer.Content.OrderList ol;

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }
        private String SearchTerms
        {
            get
            {
                // With this default the getter never returns null.
                if (ViewState["SearchTerms"] == null) ViewState["SearchTerms"] = " Where 1=1 ";
                return (String)ViewState["SearchTerms"];
            }
            set { ViewState["SearchTerms"] = value; }
        }

        #region 排序
        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // A click on the column already sorted toggles OrderType between 0 and 1, while a new
            // column keeps the current direction. Starting from OrderDate with 1, clicking
            // OrderDate gives 0, and clicking it again gives 1.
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
                // OrderDate with OrderType 1 is the sort used before any header click.
                if (ViewState["sortOrderfld"] == null) ViewState["sortOrderfld"] = "OrderDate";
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
                // Button2 is shown only once the grid creates a header row.
                Button2.Visible = true;
                TableCell tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                tc.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                // The checkbox cell goes in at index 0 and shifts the header cells right. Being
                // text-only, it has no controls, so the scan below skips it.
                e.Row.Cells.AddAt(0, tc);
                foreach (TableCell c in e.Row.Cells)
                {
                    if (c.Controls.Count > 0)
                    {
                        if (c.Controls[0] is LinkButton)
                        {
                            string sortField = ((LinkButton)c.Controls[0]).CommandArgument;
                            // Only the column sorted by Orderfld gets the arrow: sort_asc for
                            // OrderType 0, sort_desc for any other value.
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
                // ID is read from the bound item and written as the checkbox value. All row boxes
                // share the name Checkbox, so every ticked ID posts together.
                iid = Convert.ToInt32(System.Web.UI.DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                tc.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", iid);
                e.Row.Cells.AddAt(0, tc);
            }
        }


        protected void Button2_Click(object sender, EventArgs e)
        {
            // The Delete permission for LJ0038 is checked before anything is read or removed.
            CheckCurrentRole("LJ0038", PopedomType.Delete);
            // Ticked IDs arrive comma-separated under the one name Checkbox. Each piece that
            // parses as int becomes its own Delete action, so '12,15' removes orders 12 and 15 one
            // at a time.
            string cid = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            String[] al = cid.Split(',');
            int ii = 0;
            for (int iii = 0; iii < al.Length; iii++)
            {
                if (int.TryParse(al[iii], out ii))
                {
                    OrderListEntity order = new OrderListEntity();
                    order.DataTable_Action_ = DataTable_Action.Delete;
                    order.ID = ii;
                    ol.RUD_OrderListEntity(order);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", cid), Icon_Type.Success, Common.GetHomeBaseUrl("EnAdminOrderList.aspx"));
        }


        /// <summary>
        /// Codes 1, 2 and 3 each map to a fixed label; any other code, including 0 or a negative,
        /// gives an empty string.
        /// </summary>
        public string ReturnState(int intstate)
        {
            string szstate = "";
            switch (intstate)
            {
                case 1:
                    szstate = "等待确认";
                    break;
                case 2:
                    szstate = "等待收货";
                    break;
                case 3:
                    szstate = "收货成功";
                    break;
            }
            return szstate;
        }
    }
}
