/*
 * Manages the About entries: a sortable, paged grid with batch delete, and a ListBox for setting
 * their display order. On the first request OnStart fills the ListBox from all entries sorted by
 * AOrder, and BindDataList fills the grid. Sort column and direction are kept in ViewState, and
 * the pager gives the page. Button1_Click reads the posted ListBox order and writes each entry's
 * position back into AOrder, while Button2_Click deletes the ticked grid rows.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.Admin.zh.Abouts
{
    public partial class AdminAbouts : DataLayer.AdminBasePage
    {
        DataLayer.Content.Abouts ab = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            ab = new DataLayer.Content.Abouts();
            // This runs on every request, so Button1 always carries a client script. The script
            // calls selectAll with the ListBox's UniqueID, with each '$' turned into '_', before
            // the postback.
            OrderByListItems_UniqueID = OrderByListItems.UniqueID.Replace("$", "_");
            // The identifier is placed into the script unquoted.
            Button1.OnClientClick = string.Format("selectAll({0})", OrderByListItems_UniqueID);
            if (!Page.IsPostBack)
            {
                OnStart();
                BindDataList();               
            }
        }

        private void OnStart()
        {
            int Count=0;

            QueryParam qp = new QueryParam();
            qp.Orderfld = "AOrder";
            qp.OrderType = (int) EnumHelper.OrderType.Asc;

            List<AboutsEntity> list = ab.GetAboutsList(qp, ref Count);
            OrderByListItems.DataSource = list;
            OrderByListItems.DataTextField = "Title";
            OrderByListItems.DataValueField = "ID";
            OrderByListItems.DataBind();
            // Setting Rows to the item count shows every entry without scrolling, and an empty
            // list leaves Rows at its default.
            if (list.Count > 0) OrderByListItems.Rows = list.Count;
        }

        /// <summary>
        /// 取得字段列表
        /// </summary>
        private void BindDataList()
        {
            // No filter is set on this query; only paging and sort are passed.
            QueryParam qp = new QueryParam();
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld = Orderfld;
            qp.OrderType = OrderType;

            int iCount = 0;
            List<AboutsEntity> TableList = ab.GetAboutsList(qp, ref iCount);

            GridView1.DataSource = TableList;
            GridView1.DataBind();

            AspNetPager1.RecordCount = iCount;
        }

        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the current sort column flips the direction, while a new column keeps the
            // current one. Example: with AOrder ascending, a click on AOrder gives AOrder
            // descending.
            if (Orderfld == e.SortExpression)
            {
                if (OrderType == (int)EnumHelper.OrderType.Asc)
                {
                    OrderType = (int)EnumHelper.OrderType.Desc;
                }
                else
                {
                    OrderType = (int)EnumHelper.OrderType.Asc;
                }
            }
            Orderfld = e.SortExpression;
            BindDataList();
        }

        /// <summary>
        /// 用于网页中DataGrid中的按某列排序  默认值 AOrder
        /// </summary>
        public string Orderfld
        {
            get
            {
                //将查询数据库的排序字段值保存到视图状态中
                if (ViewState["sortOrderfld"] == null)
                    ViewState["sortOrderfld"] = "AOrder";
                return ViewState["sortOrderfld"].ToString();
            }
            set
            {
                //用视图状态保存类字段
                ViewState["sortOrderfld"] = value;
            }
        }

        /// <summary>
        /// 升序排在降序排列 标志 默认值 升序
        /// </summary>
        public int OrderType
        {
            get
            {
                //将查询数据库的排序字段值保存到视图状态中
                if (ViewState["sortOrderType"] == null)
                    ViewState["sortOrderType"] = (int)EnumHelper.OrderType.Asc;
                return (int)ViewState["sortOrderType"];
            }
            set
            {
                //用视图状态保存类字段
                ViewState["sortOrderType"] = value;
            }
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int i = 0;
            // The header gets a select-all checkbox cell at position 0 to line up with the
            // checkbox cell added to each data row, and the current sort column's link gets an
            // arrow image.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                Button2.Visible = true;
                TableCell cell = new TableCell();
                cell.Width = Unit.Pixel(5);
                cell.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, cell);

                foreach (TableCell item in e.Row.Cells)
                {
                    if (item.Controls.Count > 0)
                    {
                        if (item.Controls[0] is LinkButton)
                        {
                            string sortField = (item.Controls[0] as LinkButton).CommandArgument;
                            if (sortField == Orderfld)
                            {
                                LinkButton btn = (LinkButton)item.Controls[0];
                                btn.Text += string.Format("<img src='{0}' border='0'>", OrderType == (int)EnumHelper.OrderType.Asc ? Page.ResolveUrl("~/Admin/images/sort_asc.gif") : Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                            }
                        }

                    }
                }
            }
            else
            {
                // Each non-header row gets a checkbox named Checkbox with its ID as the value,
                // which Button2_Click reads back.
                i = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell cell1 = new TableCell();
                cell1.Width = Unit.Pixel(5);
                cell1.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", i);
                e.Row.Cells.AddAt(0, cell1);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // The delete right for this page's code is checked before any entry is removed.
            CheckCurrentRole("LJ0020", PopedomType.Delete);

            string strid = Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.NoRequired, DataType.String) as string;
            // The posted value is split on commas, and pieces that are not integers are skipped.
            // Example: '2,5' deletes entries 2 and 5.
            string[] ids = strid.Split(',');
            int iid = 0;
            for (int i = 0; i < ids.Length; i++)
            {
                if (int.TryParse(ids[i], out iid))
                {
                    AboutsEntity abe = new AboutsEntity();
                    abe.DataTable_Action_ = DataLayer.DataTable_Action.Delete;
                    abe.ID = iid;
                    ab.RUD_AboutsEntity(abe);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", strid), Icon_Type.Success, Common.GetHomeBaseUrl("AdminAbouts.aspx"));
        }

        protected void AspNetPager1_PageChanged1(object sender, EventArgs e)
        {
            BindDataList();
        }

        /// <summary>
        /// 菜单排序
        /// </summary>
        public string OrderByListItems_UniqueID;
        /// <summary>
        /// The order of IDs in the posted ListBox value sets the new AOrder, counting from 1.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            string strid = Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.NoRequired, DataType.String) as string;
            // If nothing is posted, no row is updated, but the success message still appears.
            if (strid.Length > 0)
            {
                string[] ids = strid.Split(',');
                int fid = 0;
                for (int i = 0; i < ids.Length; i++)
                {
                    if (int.TryParse(ids[i], out fid))
                    {
                        // Each ID gets its position plus one as its AOrder. Example: '7,3,9' sets
                        // ID 7 to 1, ID 3 to 2 and ID 9 to 3. A piece that fails to parse still
                        // takes up its position number, so later entries keep their numbers.
                        ab.UpdateAbouts(string.Format("AOrder={0}", (i + 1)), string.Format("ID={0}", fid));
                    }
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序列表成功!", Icon_Type.Success, Common.GetHomeBaseUrl("AdminAbouts.aspx"));
        }
    }
}
