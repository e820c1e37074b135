/*
 * Lists English news items in a paged, sortable GridView, with a title search and a bulk delete.
 * The search clause, sort field and sort direction live in ViewState, so each postback (paging,
 * sorting or searching) rebuilds the same query in BindDataList. RowCreated puts a checkbox
 * carrying each row's ID in front of the row, and Button2_Click deletes the IDs those checkboxes
 * post.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;


namespace CALDARIO.Admin.en.New
{
    public partial class EnNews : DataLayer.AdminBasePage
    {
        
        EnNewClass nc;
        DataLayer.Content.EnNews nsinfo;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both data objects are created on every request, postbacks included, because the
            // paging, sorting and delete handlers run after Page_Load and use them.
            nc = new EnNewClass(); nsinfo = new DataLayer.Content.EnNews();
            // Only the first load binds here. On a postback the event handlers rebind after they
            // change the page, the sort or the search.
            if (!IsPostBack)
            {
                BindDataList();
            }
        }
        /// <summary>
        /// 绑定列表
        /// </summary>
        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.Where = SearchTerms;
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld = Orderfld;
            qp.OrderType = OrderType;
            int totalRecorder = 0;
            // The where clause and the search box text are passed separately. totalRecorder is
            // passed by ref, and its value afterwards is given to the pager as RecordCount.
            List<EnNewsEntity> dList = nsinfo.GetEnNewsList(qp, ref totalRecorder, Key_Input.Text);
            GridView1.DataSource = dList;
            GridView1.DataBind();
            AspNetPager1.RecordCount = totalRecorder;

        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }

        /// <summary>
        /// Search: the news whose EnTitle holds the keyword
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            // The clause holds a @p0 placeholder, not the keyword; Key_Input.Text reaches
            // GetEnNewsList as its own argument. Resetting to page 1 keeps the pager from pointing
            // past the end of a shorter result.
            SearchTerms = " Where EnTitle like '%'||@p0||'%' ";
            AspNetPager1.CurrentPageIndex = 1;
            BindDataList();
        }

        private string SearchTerms
        {
            set { this.ViewState["SearchTerms"] = value; }
            get
            {
                // The first read stores the match-all clause in ViewState, so this default lasts
                // across postbacks until a search replaces it.
                if (this.ViewState["SearchTerms"] == null) { this.ViewState["SearchTerms"] = " Where 1=1 "; }
                return (string)this.ViewState["SearchTerms"];
            }
        }

        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the current sort column again flips the direction, while a new column keeps
            // the current direction. From the defaults (EnSortNum, 1), clicking EnSortNum gives 0,
            // ascending; clicking another column after that keeps 0.
            if (Orderfld == e.SortExpression)
            {
                if (OrderType == 0) { OrderType = 1; } else { OrderType = 0; }
            }
            Orderfld = e.SortExpression;
            BindDataList();
        }
        /// <summary>
        /// 排序字段程度
        /// </summary>
        public string Orderfld
        {
            set { this.ViewState["sortOrderfld"] = value; }
            get
            {
                if (this.ViewState["sortOrderfld"] == null) { this.ViewState["sortOrderfld"] = "EnSortNum"; }
                return (string)this.ViewState["sortOrderfld"];
            }
        }

        /// <summary>
        /// 排序方式：0为升序；1为降序
        /// </summary>
        public int OrderType
        {
            set { this.ViewState["sortOrderType"] = value; }
            get
            {
                if (this.ViewState["sortOrderType"] == null) { this.ViewState["sortOrderType"] = 1; }
                return (int)this.ViewState["sortOrderType"];
            }
        }

        /// <summary>
        /// 打开CheckBox选项
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int IntRow = 0;
            if (e.Row.RowType == DataControlRowType.Header)
            {// 如果是表头行  
                // The bulk delete button is made visible when a header row is built.
                Button2.Visible = true;
                TableCell headT = new TableCell();
                headT.Width = Unit.Pixel(5);
                headT.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                // Inserting at index 0 shifts the bound columns right by one. The loop below still
                // visits the new cell, but it has only Text and no controls, so it fails the
                // LinkButton test.
                e.Row.Cells.AddAt(0, headT);


                foreach (TableCell T in e.Row.Cells)
                {
                    if (T.Controls.Count > 0 && T.Controls[0] is LinkButton)
                    {
                        string sortField = ((LinkButton)T.Controls[0]).CommandArgument;
                        if (sortField == Orderfld)
                        {
                            LinkButton sortLinkButton = (LinkButton)T.Controls[0];
                            // Only the header link whose CommandArgument equals Orderfld gets an
                            // arrow: the asc image for 0, the desc image for 1.
                            sortLinkButton.Text += string.Format("<img src='{0}' border='0'>", OrderType == 0 ? this.Page.ResolveUrl("~/Admin/images/sort_asc.gif") : this.Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                        }

                    }
                }


            }
            else
            {
                // For each non-header row, the item's ID becomes the checkbox value. All row
                // checkboxes share the name Checkbox, so the browser posts the checked values
                // under one key.
                IntRow = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell headT = new TableCell();
                headT.Width = Unit.Pixel(5);
                headT.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", IntRow);
                e.Row.Cells.AddAt(0, headT);
            }
        }

        /// <summary>
        /// 批量删除新闻
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0004", PopedomType.Delete);
            // ASP.NET joins the values of same-named checked boxes with commas; for example, IDs 3
            // and 7 arrive as "3,7".
            string CheckBoxCode = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);

            string[] cc = CheckBoxCode.Split(new char[] { ',' });
            int Code = 0;
            for (int i = 0; i < cc.Length; i++)
            {
                // Pieces that are not integers are skipped, and each valid ID is deleted with its
                // own call on a new entity.
                if (int.TryParse(cc[i], out Code))
                {
                    EnNewsEntity newInfo = new EnNewsEntity();
                    newInfo.DataTable_Action_ = DataTable_Action.Delete;
                    newInfo.ID = Code;
                    nsinfo.RUD_EnNewsEntity(newInfo);
                 }
             }

            // The message echoes the raw posted list, not a count of rows deleted.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", CheckBoxCode), Icon_Type.Success, Common.GetHomeBaseUrl("EnNews.aspx"));
        }

        public string ReturnEnClassName(int id)
        {
            // Looks up a class title by ID through the EnNewClass object made in Page_Load.
            return nc.GetEnNewClassTitle(id);
        }
    }
}
