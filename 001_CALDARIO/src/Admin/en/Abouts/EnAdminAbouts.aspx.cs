/*
 * Admin page for the about entries. It shows them in a sortable, paged grid with a checkbox column
 * for batch delete. It also fills a list box, in stored order, so the order can be rearranged.
 * Page_Load creates the data service and wires the client select script on every request, but
 * binds the list box and grid only on the first load. After that, the sorting and paging handlers
 * rebind the grid. The sort column and direction live in ViewState, so they survive postbacks, and
 * RowCreated reads them to mark the sorted header. Both buttons end with a success message that
 * links back to this page.
 */
#region
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;
using CALDARIO;
#endregion

namespace CALDARIO.Admin.en.Abouts
{
    public partial class EnAdminAbouts : AdminBasePage
    {
        /// <summary>
        /// Data service, created anew in Page_Load on every request because every handler below
        /// calls it.
        /// </summary>
        EnAbouts ab;
        public string OrderByListItems_UniqueID;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            ab = new EnAbouts();

            // The list box's UniqueID with each "$" changed to "_"; it is passed as the argument
            // of the client selectAll call that Button1 runs on click, before its postback.
            OrderByListItems_UniqueID = OrderByListItems.UniqueID.Replace("$", "_");
            Button1.OnClientClick = string.Format("selectAll({0})", OrderByListItems_UniqueID);

            if (!this.Page.IsPostBack)
            {
                OnStart();
                BindDataList();
            }
        }


        /// <summary>
        /// Loads every entry ordered by EnOrderBy ascending, showing EnTitle and posting ID. Rows
        /// is set to the count so all items show at once; it is skipped for an empty list because
        /// ListBox.Rows rejects zero.
        /// </summary>
        private void OnStart()
        {
            int total = 0;
            QueryParam qp = new QueryParam();
            qp.Orderfld = "EnOrderBy";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            List<EnAboutsEntity> list = ab.GetEnAboutsList(qp, out total);
            OrderByListItems.DataSource = list;
            OrderByListItems.DataTextField = "EnTitle";
            OrderByListItems.DataValueField = "ID";
            OrderByListItems.DataBind();
      
            //行数
            if (list.Count>0)
            OrderByListItems.Rows = list.Count;
        }

        /// <summary>
        /// Binds one grid page using the pager's current index and size plus the ViewState sort.
        /// The total reported by the service becomes the pager's RecordCount, from which the pager
        /// works out its page links.
        /// </summary>
        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld = Orderfld;
            qp.OrderType = OrderType;

            int total = 0;
            List<EnAboutsEntity> list = ab.GetEnAboutsList(qp, out total);
            GridView1.DataSource = list;
            GridView1.DataBind();
            AspNetPager1.RecordCount = total;
        }

        /// <summary>
        /// Clicking the column that is already sorted flips the direction between 0 and 1. Clicking
        /// another column switches the field but keeps the current direction. Example: EnOrderBy
        /// with 0, click EnOrderBy, giving 1; then click EnTitle, giving EnTitle with 1.
        /// </summary>
        protected void GridView1_Sorting(object sender, System.Web.UI.WebControls.GridViewSortEventArgs e)
        {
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
        #region
        /// <summary>
        /// Sort field kept in ViewState; the getter seeds "EnOrderBy" on first read, so it is never
        /// null.
        /// </summary>
        public string Orderfld
        {
            get
            {
                if (this.ViewState["sortOrderfld"] == null)
                    this.ViewState["sortOrderfld"] = "EnOrderBy";
                return (string)(this.ViewState["sortOrderfld"]);
            }
            set { this.ViewState["sortOrderfld"] = value; }
        }

        /// <summary>
        /// Sort direction kept in ViewState and seeded to 0 on first read; RowCreated shows the
        /// ascending arrow for 0 and the descending arrow for any other value.
        /// </summary>
        public int OrderType
        {
            get
            {
                if (this.ViewState["sortOrderType"] == null)
                    this.ViewState["sortOrderType"] = 0;
                return (int)(this.ViewState["sortOrderType"]);
            }
            set { this.ViewState["sortOrderType"] = value; }
        }

        #endregion
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int Id = 0;
            // The header row gets a select-all checkbox cell inserted at position 0, which shifts
            // the original cells right, and Button2 is made visible. The header cell whose
            // LinkButton CommandArgument equals Orderfld gets the sort arrow image appended.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                //绑定GridView表头
                Button2.Visible = true;
                TableCell newTableCell = new TableCell();
                newTableCell.Width = Unit.Pixel(5);
                newTableCell.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, newTableCell);

                foreach (TableCell tc in e.Row.Cells)
                {
                    if (tc.Controls.Count > 0 && tc.Controls[0] is LinkButton)
                    {
                        string cmdArg = ((LinkButton)tc.Controls[0]).CommandArgument;
                        if (cmdArg == Orderfld)
                        {
                            LinkButton btn = (LinkButton)tc.Controls[0];
                            btn.Text += string.Format(CultureInfo.InvariantCulture, "<img src='{0}' border='0'>", OrderType == 0 ? this.Page.ResolveUrl("~/Admin/images/sort_asc.gif") : this.Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                        }
                    }
                }
            }
            else
            {
                // Every non-header row gets a checkbox named Checkbox whose value is the row's ID,
                // so the checked boxes post back as a comma-joined list of IDs.
                Id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"), CultureInfo.InvariantCulture);
                TableCell newTableCell = new TableCell();
                newTableCell.Width = Unit.Pixel(5);
                newTableCell.Text = string.Format(CultureInfo.InvariantCulture, " <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", Id);
                e.Row.Cells.AddAt(0, newTableCell);
            }


        }

        /// <summary>
        /// Batch delete, run only after CheckCurrentRole passes for the Delete right. The posted
        /// Checkbox value is split on commas, and each part that parses as an int is deleted as one
        /// entry. Example: "3,7,x" deletes IDs 3 and 7 and skips "x". The success message repeats
        /// the raw posted string.
        /// </summary>
        protected void Button2_Click(object sender, System.EventArgs e)
        {
            //popedom edit
            CheckCurrentRole("LJ0021", PopedomType.Delete);
            string Checkbox = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);

            string[] strid = Checkbox.Split(new char[] { ',' });
            //遍历数据
            int id = 0;
            for (var i = 0; i < strid.Length; i++)
            {

                if (int.TryParse(strid[i], out id))
                {
                    EnAboutsEntity about = new EnAboutsEntity();
                    about.DataTable_Action_ = DataTable_Action.Delete;
                    about.ID = id;
                    ab.RUD_EnAboutsEntity(about);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format(CultureInfo.InvariantCulture, "批量删除({0})成功!", Checkbox), Icon_Type.Success, Common.GetHomeBaseUrl("EnAdminAbouts.aspx"));
        }

        protected void AspNetPager1_PageChanged1(object sender, EventArgs e)
        {
            BindDataList();
        }



        /// <summary>
        /// Saves the order shown in the list box. The posted IDs arrive in list order, and the item
        /// at index i gets EnOrderBy = i + 1. Example: "9,4,6" sets ID 9 to 1, ID 4 to 2 and ID 6
        /// to 3. A part that does not parse is skipped but still uses up its position number.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            string orderedIds = (string)Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.Required, DataType.String);
            if (orderedIds.Length > 0)
            {
                string[] strArray = orderedIds.Split(',');
                for (int i = 0; i < strArray.Length; i++)
                {
                    int id;
                    if (int.TryParse(strArray[i], out id))
                    {
                        ab.UpdateEnAbouts(string.Format("EnOrderBy={0}", i + 1), string.Format("ID={0}", id));
                    }
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序列表成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EnAdminAbouts.aspx"));
        }
    }
}
