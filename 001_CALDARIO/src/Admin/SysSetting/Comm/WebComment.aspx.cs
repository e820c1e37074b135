/*
 * Lists site comments in a sortable, paged grid with a title keyword search, and deletes the
 * ticked rows. The filter text, sort column and direction are kept in ViewState, so BindDataList
 * rebuilds the same query on every postback from them, the pager's page and the keyword box.
 * Search_Click swaps in a title filter and goes back to page one. Each data row gets a checkbox
 * holding its ID, and Button2_Click deletes the posted IDs one by one and then shows a message
 * linking back to this page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer;


namespace CALDARIO.Admin.SysSetting.Comm
{
    public partial class WebComment : DataLayer.AdminBasePage
    {
        /// <summary>
        /// This is created again in Page_Load on every request because the handlers run after it
        /// and use it.
        /// </summary>
        Comments cts = null;

        protected void Page_Load(object sender, EventArgs e)
        {
             cts = new Comments();
            if (!IsPostBack)
            {
                BindDataList();
            }
        }
        /// <summary>
        /// 取得字段列表
        /// </summary>
        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.Where = this.SearchTerms;
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld = Orderfld;
            qp.OrderType = OrderType;

            int iCount = 0;
            // Key_Input.Text is read on every bind, not only on search, so paging or sorting after
            // a search uses whatever text is in the box at that moment.
            List<CommentEntity> TableList = cts.GetCommentList(qp, ref iCount, Key_Input.Text);

            GridView1.DataSource = TableList;
            GridView1.DataBind();

            AspNetPager1.RecordCount = iCount;
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }


        /// <summary>
        /// 搜索: 标题中含关键字的留言
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            // The filter names a @p0 parameter, and BindDataList passes the keyword as an argument
            // alongside it. The filter stays in ViewState, so it also applies to later page and
            // sort postbacks.
            SearchTerms = " Where Title like '%'||@p0||'%' ";
            // The pager is set back to page 1 so the filtered results start at the top, not at a
            // page number left over from the earlier list.
            AspNetPager1.CurrentPageIndex = 1;
            BindDataList();
        }

        /// <summary>
        /// 用于网页中DataGrid中的过滤查询值 默认值 空
        /// </summary>
        private string SearchTerms
        {
            get
            {
                // Until a search runs, ' Where 1=1 ' is stored and used, and it matches every
                // comment.
                if (ViewState["SearchTerms"] == null)
                    ViewState["SearchTerms"] = " Where 1=1 ";
                return ViewState["SearchTerms"].ToString();
            }
            set
            {
                ViewState["SearchTerms"] = value;
            }
        }
        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the current sort column flips the direction, while a new column keeps the
            // current direction. Example: with AddDate descending, a click on AddDate gives
            // AddDate ascending.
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
        /// 用于网页中DataGrid中的按某列排序  默认值 AddDate
        /// </summary>
        public string Orderfld
        {
            get
            {
                //将查询数据库的排序字段值保存到视图状态中
                if (ViewState["sortOrderfld"] == null)
                    ViewState["sortOrderfld"] = "AddDate";
                return ViewState["sortOrderfld"].ToString();
            }
            set
            {
                //用视图状态保存类字段
                ViewState["sortOrderfld"] = value;
            }
        }

        /// <summary>
        /// 升序排在降序排列 标志 默认值 降序
        /// </summary>
        public int OrderType
        {
            get
            {
                //将查询数据库的排序字段值保存到视图状态中
                if (ViewState["sortOrderType"] == null)
                    ViewState["sortOrderType"] = (int)EnumHelper.OrderType.Desc;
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
            // The header gets a select-all checkbox cell at position 0 to match the checkbox cell
            // added to each data row. The delete button is only made visible once a header row is
            // created.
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
                                // The arrow image is appended only to the header link whose
                                // CommandArgument equals the current sort column.
                                btn.Text += string.Format("<img src='{0}' border='0'>", OrderType == (int)EnumHelper.OrderType.Asc ? Page.ResolveUrl("~/Admin/images/sort_asc.gif") : Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                            }
                        }

                    }
                }
            }
            else
            {
                // Every non-header row gets a checkbox named Checkbox with its ID as the value,
                // and that shared name is the field Button2_Click reads back.
                i = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell cell1 = new TableCell();
                cell1.Width = Unit.Pixel(5);
                cell1.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", i);
                e.Row.Cells.AddAt(0, cell1);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // The delete right for this page's code is checked before anything is removed.
            CheckCurrentRole("LJ0022", PopedomType.Delete);

            string strid = Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.NoRequired, DataType.String) as string;
            // The posted value is split on commas, and pieces that are not integers are skipped.
            // Example: '12,15' deletes comments 12 and 15.
            string[] ids = strid.Split(',');
            int iid = 0;
            for (int i = 0; i < ids.Length; i++)
            {
                if (int.TryParse(ids[i], out iid))
                {
                    CommentEntity ce = new CommentEntity();
                    ce.DataTable_Action_ = DataLayer.DataTable_Action.Delete;
                    ce.ID = iid;
                    cts.RUD_CommentEntity(ce);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", strid), Icon_Type.Success, Common.GetHomeBaseUrl("WebComment.aspx"));
        }
    }
}
