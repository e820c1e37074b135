/*
 * Admin page listing download comments in a sortable, paged grid with checkbox bulk delete. The
 * filter, sort field and sort direction live in ViewState behind SearchTerms, Orderfld and
 * OrderType, so they survive postbacks. BindDataList reads all three, plus the pager's current
 * page, to query DownComment. Sorting flips the direction and rebinds, RowCreated adds checkbox
 * cells and a sort arrow in the header, and Button2_Click deletes the ticked IDs. ReturnDownName
 * fetches a comment's download title from Downs or EnDowns depending on language.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DataLayer.WebControls;
using DataLayer.Components;
using DataLayer;

using DataLayer.Content;

namespace CALDARIO.Admin.zh.Down
{
    public partial class AdminDownComment : DataLayer.AdminBasePage
    {
        DownComment dc;
        Downs ds;
        EnDowns ends;

        protected void Page_Load(object sender, EventArgs e)
        {
            // All three are recreated on every request; ds and ends are used only by
            // ReturnDownName.
            dc = new DownComment();
            ds = new Downs();
            ends = new EnDowns();
            if (!IsPostBack)
            {
                BindDataList();
            }            
        }

        void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.Where = SearchTerms;
            // Page index and size come from the pager, and RecordCount is set after binding from
            // the total the query fills in.
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld = Orderfld;
            qp.OrderType = OrderType;
            int TotalCount = 0;
            List<DownCommentEntity> dcElist = dc.GetDownCommentList(qp, ref TotalCount);
            GridView1.DataSource = dcElist;
            GridView1.DataBind();
            AspNetPager1.RecordCount = TotalCount;
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }

        /// <summary>
        /// 检索条件
        /// </summary>
        private string SearchTerms
        {
            get
            {
                // The default clause matches every row, and it is stored on first read so later
                // reads return the same string.
                if (ViewState["SearchTerms"] == null)
                    ViewState["SearchTerms"] = " Where 1=1 ";

                return (string)ViewState["SearchTerms"];
            }
            set
            {
                ViewState["SearchTerms"] = value;
            }
        }

        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the current sort column flips OrderType between 0 and 1. Clicking a
            // different column keeps the current direction and only switches the field.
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

        /// <summary>
        /// 排序字段
        /// </summary>
        public string Orderfld
        {
            set
            {
                ViewState["sortOrderfld"] = value;
            }
            get
            {
                // The default sort is DAddDate, used together with OrderType's default of 1.
                if (ViewState["sortOrderfld"] == null)
                    ViewState["sortOrderfld"] = "DAddDate";

                return (string)ViewState["sortOrderfld"];
            }
        }

        /// <summary>
        /// 排序类型
        /// </summary>
        public int OrderType
        {
            set
            {
                ViewState["sortOrderType"] = value;
            }
            get
            {
                // 1 is the default. In the header, 0 shows the ascending arrow and 1 the
                // descending one.
                if (ViewState["sortOrderType"] == null)
                    ViewState["sortOrderType"] = 1;

                return (int)ViewState["sortOrderType"];
            }
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int n = 0;
            //checkbox标题
            if (e.Row.RowType == DataControlRowType.Header)
            {
                this.Button2.Visible = true;
                TableCell c = new TableCell();
                c.Width = Unit.Pixel(5);
                c.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, c);

                // Sortable header cells hold a LinkButton whose CommandArgument is the sort
                // expression. The one matching Orderfld gets an arrow image appended; the added
                // checkbox cell has no controls and is passed over.
                foreach (TableCell cc in e.Row.Cells)
                {
                    if (cc.Controls.Count > 0 && cc.Controls[0] is LinkButton)
                    {
                        string sortField = ((LinkButton)cc.Controls[0]).CommandArgument;
                        if (sortField == Orderfld)
                        {
                            LinkButton lb = (LinkButton)cc.Controls[0];
                            lb.Text += string.Format("<img src='{0}' border='0'>", OrderType == 0 ? Page.ResolveUrl("~/Admin/images/sort_asc.gif") : Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                        }
                    }
                }
            }
            //checkbox选择项
            else
            {
                // Every other row type gets a checkbox cell whose value is the row's ID.
                n = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));

                TableCell c = new TableCell();
                c.Width = Unit.Pixel(5);
                c.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", n);
                e.Row.Cells.AddAt(0, c);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0010", PopedomType.Delete);
            string checkedIds = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);

            // Ticked checkbox values arrive comma-joined; non-numeric entries are skipped.
            string[] ListIDs = checkedIds.Split(',');
            int id = 0;
            for (int i = 0; i < ListIDs.Length; i++)
            {
                if (int.TryParse(ListIDs[i], out id))
                {
                    // Delete needs only the ID, so a fresh entity is used rather than a loaded
                    // one.
                    DownCommentEntity dce = new DownCommentEntity();
                    dce.DataTable_Action_ = DataTable_Action.Delete;
                    dce.ID = id;
                    dc.RUD_DownCommentEntity(dce);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", checkedIds), Icon_Type.Error, Common.GetHomeBaseUrl("AdminDownComment.aspx"));
        }

        public string ReturnDownName(int id, int Language)
        {
            string s = "";
            // Language.Font selects Downs and any other value selects EnDowns. Appending "" turns
            // a null title into an empty string.
            if (Language == (int)DataLayer.Language.Font)
            {
                s = ds.GetDownsEntityTitle(id) + "";
            }
            else
            {
                s = ends.GetEnDownsEntityTitle(id) + "";
            }
            // The title is cut by Common.leftx with 60, and "..." is always appended, even to
            // short titles.
            return string.Format("{0}...", Common.leftx(s, 60));
        }
    }
}
