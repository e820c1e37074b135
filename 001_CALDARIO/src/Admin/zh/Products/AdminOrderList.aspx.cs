/*
 * Lists orders in a paged, sortable grid with a checkbox on each row for batch deletion. The sort
 * column and direction live in ViewState through Orderfld and OrderType. BindDataList reads them,
 * together with the pager's current page, each time it runs: on the first load, on a page change
 * and after a sort. GridView1_RowCreated inserts the checkbox column and the sort arrow, and
 * Button2_Click deletes every checked order by ID.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;
using System.Web.UI.HtmlControls;

namespace CALDARIO.Admin.zh.Products
{
    public class AdminOrderList : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected AspNetPager AspNetPager1;
        protected Button Button2;

        private DataLayer.Content.OrderList ol;

        /// <summary>
        /// Filter text kept in ViewState so it survives postbacks. It defaults to a clause that
        /// matches every row.
        /// </summary>
        private string SearchTerms
        {
            get
            {
                if (ViewState["SearchTerms"] == null) ViewState["SearchTerms"] = " Where 1=1 ";
                return (string)ViewState["SearchTerms"];
            }
            set
            {
                ViewState["SearchTerms"] = value;
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // Browse permission is checked on every request, postbacks included.
            CheckCurrentRole("LJ0037", PopedomType.Browse);
            ol = new DataLayer.Content.OrderList();
            // Later binds come from the pager and sort handlers, so the grid is not rebound on
            // other postbacks.
            if (!IsPostBack)
            {
                BindDataList();
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// 
        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.Where = SearchTerms;
            // Page index and size come from the pager, so the query returns only the rows of the
            // current page.
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld = Orderfld;
            qp.OrderType = OrderType;
            int totalCount = 0;
            // The Where clause sent to the query is this language filter: orders whose
            // Orderlanguage equals the Language.Font value.
            qp.Where = string.Format(" where Orderlanguage = {0}", (int)Language.Font);
            List<OrderListEntity> oll = ol.GetOrderListList(qp, ref totalCount);
            GridView1.DataSource = oll;
            GridView1.DataBind();
            // The total from the query becomes the pager's record count, which sets the number of
            // pages offered.
            this.AspNetPager1.RecordCount = totalCount;
        }
        /// <summary>
        /// 页码改变的时候重绑数据
        /// </summary>
        /// 
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            //改变数据
            BindDataList();
        }

        /// <summary>
        /// 创建数据表格
        /// </summary>
        /// 
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Runs as each row is created, so one extra leftmost cell is added to the header and
            // to every other row, keeping the columns aligned.
            TableCell c;
            int id = 0;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The batch delete button is shown only once a header row is created.
                Button2.Visible = true;
                //添加checkbox列的表头
                c = new TableCell();
                c.Width = Unit.Pixel(5);
                // The header checkbox calls the SelectAll script function to toggle the row
                // checkboxes.
                c.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, c);

                //具有排序功能的列头设置小排序图片
                foreach (TableCell cell in e.Row.Cells)
                {
                    // Sortable columns render a LinkButton whose CommandArgument holds the sort
                    // field. Only the column that matches Orderfld gets the arrow.
                    if (cell.Controls.Count > 0 && cell.Controls[0] is LinkButton)
                    {
                        string field = ((LinkButton)cell.Controls[0]).CommandArgument;
                        if (field == Orderfld)
                        {
                            LinkButton lb = (LinkButton)cell.Controls[0];
                            //设置排序列头小箭头图片
                            lb.Text = lb.Text + string.Format("<img src='{0}' border='0'>", OrderType == 0 ? this.Page.ResolveUrl("~/Admin/images/sort_asc.gif") : this.Page.ResolveUrl("~/Admin/images/sort_desc.gif"));

                        }
                    }

                }
            }
            else
            {
                // The row's ID becomes the checkbox value that is posted back to Button2_Click.
                id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                //添加checkbox列
                c = new TableCell();
                c.Width = Unit.Pixel(5);
                c.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", id);
                e.Row.Cells.AddAt(0, c);
            }
        }
        /// <summary>
        /// 列排序事件
        /// </summary>
        /// 
        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            //如果是当前列则取反方向，否则保持升序
            if (Orderfld == e.SortExpression)
            {
                // Clicking the current sort column flips OrderType between 0 and 1.
                if (OrderType == 0) OrderType = 1; else OrderType = 0;
            }
            // A different column keeps the stored OrderType, so switching columns does not reset
            // the direction.
            Orderfld = e.SortExpression;
            //更改数据
            BindDataList();
        }
        //排序属性
        public string Orderfld
        {
            get
            {
                // The default sort field is OrderDate.
                if (ViewState["sortOrderfld"] == null) ViewState["sortOrderfld"] = "OrderDate";
                return (string)ViewState["sortOrderfld"];
            }
            set
            {
                ViewState["sortOrderfld"] = value;
            }
        }
        //正反序
        public int OrderType
        {
            get
            {
                // The default direction is 1, the value shown with the descending arrow.
                if (ViewState["sortOrderType"] == null) ViewState["sortOrderType"] = 1;
                return (int)ViewState["sortOrderType"];
            }
            set
            {
                ViewState["sortOrderType"] = value;
            }
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// 
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Delete permission is checked before any row is removed.
            CheckCurrentRole("LJ0037", PopedomType.Delete);
            // All row checkboxes share the name Checkbox, so the checked IDs arrive as one
            // comma-separated value, for example "12,15".
            string str = Common.sink<string>("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            string[] cbs = str.Split(',');
            int val = 0;
            for (int i = 0; i < cbs.Length; i++)
            {
                // Pieces that are not integers are skipped instead of failing the whole batch.
                if (int.TryParse(cbs[i], out val))
                {
                    // A new entity carrying only the ID and the Delete action is passed to remove
                    // the row.
                    OrderListEntity oc = new OrderListEntity();
                    oc.DataTable_Action_ = DataTable_Action.Delete;
                    oc.ID = val;
                    ol.RUD_OrderListEntity(oc);
                }
            }

            DataLayer.EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", str), Icon_Type.Information, Common.GetHomeBaseUrl("AdminOrderList.aspx"));
        }
        /// <summary>
        /// 返回订单状态
        /// </summary>
        /// <param name="intstate"></param>
        /// <returns></returns>
        public string ReturnState(int intstate)
        {
            // Codes 1, 2 and 3 map to three status labels; any other code returns the empty
            // string.
            string strstate = "";
            switch (intstate)
            {
                case 1: strstate = "等待确认"; break;
                case 2: strstate = "等待收货"; break;
                case 3: strstate = "收货成功"; break;
            }
            return strstate;
        }
    }
}
