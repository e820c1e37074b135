/*
 * Lists English products in a paged, sortable GridView, with a search on the long product name and
 * a bulk delete. BindDataList builds each query from the search clause, sort field and sort
 * direction kept in ViewState, plus the pager's current page. Paging, sorting and searching each
 * change one of those values and then call BindDataList again. RowCreated adds an ID checkbox in
 * front of each row, and Button2_Click deletes whatever IDs come back checked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using System.Collections.Generic;


namespace CALDARIO.Admin.en.Products
{
    public partial class EnPro : DataLayer.AdminBasePage
    {
        /// <summary>
        /// Product data object. Like Enpc, it is rebuilt in Page_Load on every request because the
        /// postback handlers use it.
        /// </summary>
        DataLayer.Content.EnPro Enpro;

        EnProClass Enpc;

        protected void Page_Load(object sender, EventArgs e)
        {
            Enpro = new DataLayer.Content.EnPro();
            Enpc = new EnProClass();
            // The grid is bound here only on first load. Later binds come from the paging, sorting
            // and search handlers.
            if (!IsPostBack)
            {
                BindDataList();
            }
        }
        /// <summary>
        /// 列表的绑定
        /// </summary>
        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.Where = SearchTerms;
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld = Orderfld;
            qp.OrderType = OrderType;
            int totalRecorder=0;

            // Key_Input.Text goes in beside the where clause, so the keyword is not part of the
            // clause text. totalRecorder, passed by ref, supplies the pager's record count.
            List<EnProductsEntity> dList = Enpro.GetEnProductsList(qp, ref totalRecorder, Key_Input.Text);

            GridView1.DataSource = dList;
            GridView1.DataBind();

            AspNetPager1.RecordCount = totalRecorder;
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }



        /// <summary>
        /// Search: the products whose EnProLongName holds the keyword
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            // @p0 in the clause stands for the search text passed to GetEnProductsList. Page 1 is
            // set before binding, so a narrower result is not asked for a page it no longer has.
            SearchTerms = " Where EnProLongName like '%'||@p0||'%' ";
            AspNetPager1.CurrentPageIndex = 1;
            BindDataList();
        }

        private string SearchTerms
        {
            set { this.ViewState["SearchTerms"] = value; }
            get
            {
                // Until a search runs, the getter stores and returns the match-all clause.
                if (this.ViewState["SearchTerms"] == null) { this.ViewState["SearchTerms"] = " Where 1=1 "; }
                return (string)this.ViewState["SearchTerms"];
            }
        }

        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the same column again toggles the direction, while another column keeps it.
            // Example: starting from EnProSortOrder descending (1), a click on EnProSortOrder
            // switches to 0, and a click on another column then sorts that column ascending.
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
                if (this.ViewState["sortOrderfld"] == null) { this.ViewState["sortOrderfld"] = "EnProSortOrder"; }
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
                // With no stored value, the list starts descending.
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
                // Button2 is shown once a header row is created.
                Button2.Visible = true;
                TableCell headT = new TableCell();
                headT.Width = Unit.Pixel(5);
                headT.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                // The added cell takes index 0, so the loop below also visits it. It holds only
                // Text and no controls, so it fails the LinkButton test.
                e.Row.Cells.AddAt(0, headT);


                foreach (TableCell T in e.Row.Cells)
                {
                    if (T.Controls.Count > 0 && T.Controls[0] is LinkButton)
                    {
                        string sortField = ((LinkButton)T.Controls[0]).CommandArgument;
                        if (sortField == Orderfld)
                        {
                            LinkButton sortLinkButton = (LinkButton)T.Controls[0];
                            // Marks the active sort column's header link with the ascending or
                            // descending arrow image.
                            sortLinkButton.Text += string.Format("<img src='{0}' border='0'>", OrderType == 0 ? this.Page.ResolveUrl("~/Admin/images/sort_asc.gif") : this.Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                        }

                    }
                }


            }
            else
            {
                // Non-header rows get a checkbox whose value is the row's ID. Because every
                // checkbox is named Checkbox, all checked values post as one comma-joined field.
                IntRow = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell headT = new TableCell();
                headT.Width = Unit.Pixel(5);
                headT.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", IntRow);
                e.Row.Cells.AddAt(0, headT);
            }
        }

        /// <summary>
        /// 批量删除产品资讯
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0014", PopedomType.Delete);
            // Example: checking products 12 and 15 posts "12,15", which the split turns into two
            // IDs.
            string CheckBoxCode = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);

            string[] cc = CheckBoxCode.Split(new char[] { ',' });
            int Code = 0;
            for (int i = 0; i < cc.Length; i++)
            {
                // Entries that fail TryParse are ignored. Each parsed ID gets its own delete call,
                // with a new entity carrying only the ID and the action.
                if (int.TryParse(cc[i], out Code))
                {
                    EnProductsEntity product = new EnProductsEntity();
                    product.DataTable_Action_ = DataTable_Action.Delete;
                    product.ID = Code;
                    Enpro.RUD_EnProductsEntity(product);
                }
            }

            // The success text shows the posted string as sent, whether or not each delete removed
            // a row.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", CheckBoxCode), Icon_Type.Success, Common.GetHomeBaseUrl("Enpro.aspx"));
        }

        /// <summary>
        /// 根据产多品分类ID，得到产品分类的名称
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string ReturnEnClassName(int id)
        {
            // Looks up the class title through the EnProClass object created in Page_Load.
            return Enpc.GetEnProClassTitle(id);
        }

    }
}
