/*
 * Lists downloads in a paged, sortable grid with keyword search and bulk delete by checkbox.
 * Search clause, sort field and sort direction live in ViewState, so each postback rebuilds the
 * same query. BindDataList combines them with the pager's page index and size, fetches one page
 * from Downs and sets the pager's total. GridView1_RowCreated prepends a checkbox column, which
 * Button2_Click reads back as a comma-separated ID list.
 */
namespace CALDARIO.Admin.zh.Down
{
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using DataLayer;
    using DataLayer.Components;
    using DataLayer.Content;
    using DataLayer.WebControls;

    public class Down : AdminBasePage
    {
        DownClass dc;
        Downs ds;
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected AspNetPager AspNetPager1;
        protected Button Button2;
        protected TextBox Key_Input;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both data objects are created on every request; Page_Load runs before postback event
            // handlers, so the handlers below can use them.
            dc = new DownClass();
            ds = new Downs();
            if (!IsPostBack)
            {
                // Only the first load binds here; later binds come from the paging, sorting and
                // search handlers.
                BindDataList();
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.Where = SearchTerms;//查询条件
            qp.PageIndex = AspNetPager1.CurrentPageIndex;//当前页码
            qp.PageSize = AspNetPager1.PageSize;//每页记录数量
            qp.Orderfld = Orderfld;//排序字段
            qp.OrderType = OrderType;//排序类型
            int count = 0;//记录数
            // count comes back by ref and becomes the pager's record count, so the pager can size
            // itself from the data layer's total.
            List<DownsEntity> ls = ds.GetDownsList(qp, ref count, Key_Input.Text);//按分页查询数据列表
            GridView1.DataSource = ls;
            GridView1.DataBind();
            AspNetPager1.RecordCount = count;
        }
        /// <summary>
        /// 页码更改事件
        /// </summary>
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }

        #region 搜索和排序处理
        /// <summary>
        /// 搜索: DName中含关键字的下载
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            // The stored clause keeps only the @p0 placeholder; the keyword itself is passed
            // separately as Key_Input.Text in BindDataList. Going back to page 1 keeps the pager
            // from pointing past the end of a shorter result.
            SearchTerms = " Where DName like '%'||@p0||'%' ";
            AspNetPager1.CurrentPageIndex = 1;
            BindDataList();
        }

        /// <summary>
        /// 查询条件属性
        /// </summary>
        private string SearchTerms
        {
            get
            {
                // Defaults to a clause that matches every row, so the first load lists everything.
                if (ViewState["SearchTerms"] == null)
                    ViewState["SearchTerms"] = " Where 1=1 ";
                return (string)ViewState["SearchTerms"];
            }
            set
            {
                ViewState["SearchTerms"] = value;
            }
        }
        /// <summary>
        /// 初始化排序处理
        /// </summary>
        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // A click on the column already sorted flips the direction; a click on another column
            // keeps the current direction and only changes the field. OrderType 0 is treated as
            // ascending here and by the header arrow.
            if (this.Orderfld == e.SortExpression)
            {
                if (this.OrderType == 0)
                {
                    this.OrderType = (int)EnumHelper.OrderType.Desc;
                }
                else
                {
                    this.OrderType = (int)EnumHelper.OrderType.Asc;
                }
            }
            this.Orderfld = e.SortExpression;
            this.BindDataList();
        }

        /// <summary>
        /// 排序属性
        /// </summary>
        public string Orderfld
        {
            get
            {
                // With nothing stored yet, the list is sorted by AddDate.
                if (ViewState["sortOrderfld"] == null)
                    ViewState["sortOrderfld"] = "AddDate";
                return (string)ViewState["sortOrderfld"];
            }
            set
            {
                ViewState["sortOrderfld"] = value;
            }
        }
        /// <summary>
        /// 排序类型属性
        /// </summary>
        public int OrderType
        {
            get
            {
                // Default direction is 1, which the header arrow shows as descending.
                if (ViewState["sortOrderType"] == null)
                    ViewState["sortOrderType"] = 1;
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
            int id = 0;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The bulk-delete button is made visible at the point the header row is created.
                Button2.Visible = true;
                TableCell tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                // The select-all box is inserted as the first cell, which shifts every other
                // header cell right; the other rows get a matching first cell below.
                tc.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, tc);
                //添加排序图标及方向
                foreach (TableCell item in e.Row.Cells)
                {
                    // Only sortable columns hold a LinkButton; its CommandArgument is compared
                    // with the current sort field to decide where the direction arrow goes.
                    if (item.Controls.Count > 0 && item.Controls[0] is LinkButton)
                    {
                        string sortField = ((LinkButton)item.Controls[0]).CommandArgument; // 获取排序字段名称
                        if (sortField == Orderfld)
                        {
                            LinkButton mylinkbtn = (LinkButton)item.Controls[0];
                            mylinkbtn.Text += string.Format("<img src='{0}' border='0'>", OrderType == 0 ? Page.ResolveUrl("~/Admin/images/sort_asc.gif") : Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                        }
                    }
                }
            }
            else
            {
                id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));

                TableCell tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                // Every row's box has the same name, Checkbox, so the posted form value lists all
                // checked IDs joined by commas.
                tc.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", id);
                e.Row.Cells.AddAt(0, tc);
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Delete right is checked before the posted IDs are read.
            this.CheckCurrentRole("LJ0008", PopedomType.Delete);
            // The ID list is required and capped at 2000 characters.
            string ids = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            string[] arr = ids.Split(new char[] { ',' });
            int Idtemp = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                // Parts that don't parse as an integer are skipped; e.g. "3,7,x" deletes 3 and 7
                // only. Each delete uses a fresh entity that carries just the ID.
                if (int.TryParse(arr[i], out Idtemp))
                {
                    //删除信息
                    DownsEntity pe = new DownsEntity();
                    pe.DataTable_Action_ = DataTable_Action.Delete;
                    pe.ID = Idtemp;
                    ds.RUD_DownsEntity(pe);
                }
            }
            // The message echoes the raw posted ID string and points back to Down.aspx.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", ids), Icon_Type.Success, Common.GetHomeBaseUrl("Down.aspx"));
        }

        /// <summary>
        /// 获得分类路径
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string ReturnClassName(int id)
        {
            // Relies on dc, which Page_Load sets, so it can only be called after Page_Load has
            // run.
            return dc.GetDownClassTitle(id);
        }
    }
}
