/*
 * Shows product comments in a paged, sortable grid and lets an admin delete the checked rows in
 * one go. Every request creates the data objects, but the grid is bound only on the first load.
 * After that, only the pager and sort handlers rebind it, through BindDataList. BindDataList reads
 * the filter, page and sort settings from properties kept in ViewState, so those settings survive
 * postbacks. While rows are created, a checkbox column is added in front, and the header of the
 * current sort column gets an arrow image. The delete button reads the posted checkbox values back
 * as a comma-separated ID list.
 */
using System;
using CALDARIO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.Admin.zh.Products
{
    public partial class AdminProComment : AdminBasePage
    {
        /// <summary>
        /// nct lists and deletes comments; p and ep look up product titles for ReturnProName in its
        /// two language cases.
        /// </summary>
        private DataLayer.Content.ProComment nct;
        private DataLayer.Content.Pro p;
        private DataLayer.Content.EnPro ep;

        protected void Page_Load(object sender, EventArgs e)
        {
            // These are created before the IsPostBack check because the postback handlers and
            // ReturnProName, which the grid calls while binding, all need them.
            nct = new ProComment();
            p = new DataLayer.Content.Pro();
            ep = new DataLayer.Content.EnPro();
            if (!IsPostBack)
            {
                BindDataList();
            }
        }


        private void BindDataList()
        {
            QueryParam qd = new QueryParam();
            qd.Where = SearchTerms;
            qd.PageIndex = AspNetPager1.CurrentPageIndex;
            qd.PageSize = AspNetPager1.PageSize;
            qd.Orderfld = Orderfld;
            qd.OrderType = OrderType;
            int RecordCount = 0;
            // RecordCount is passed by ref and filled with the total number of matching rows, not
            // only this page's rows, so the pager can work out how many pages there are.
            List<ProCommentEntity> list = nct.GetProCommentList(qd, ref RecordCount);
            GridView1.DataSource = list;
            GridView1.DataBind();

            AspNetPager1.RecordCount = RecordCount;

        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {

            BindDataList();
        }

        #region 搜索条件及排序
        private string SearchTerms
        {
            get
            {
                // The stored default is an always-true where clause, so the list starts
                // unfiltered. Nothing on this page changes it.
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
            // Clicking the column already sorted flips OrderType between 0 and 1. A new column
            // keeps the current OrderType. Example: sorted by PAddDate with 1, clicking PAddDate
            // gives 0, then clicking another column keeps 0 for that column.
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
                // Default sort is PAddDate with OrderType 1. RowCreated draws 1 with the
                // descending arrow and 0 with the ascending arrow.
                if (ViewState["sortOrderfld"] == null)
                    ViewState["sortOrderfld"] = "PAddDate";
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

        protected void GridView1_RowCreated(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            int itemID = 0;
            // The header branch adds the select-all box and the sort arrow. Every other row type
            // gets a checkbox whose value comes from the row's ID.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                TableCell hc;
                // The delete button is made visible only when a header row is created.
                Button2.Visible = true;
                hc = new TableCell();
                hc.Width = Unit.Pixel(5);
                hc.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                // Putting a cell at index 0 shifts every column to the right. Header and data rows
                // must both get the extra cell, or the columns stop lining up.
                e.Row.Cells.AddAt(0, hc);
                //排序
                foreach (TableCell header in e.Row.Cells)
                {
                    if (header.Controls.Count > 0 && header.Controls[0] is LinkButton)//if there's anything in the header cell and that content is a LinkButton, we know the header is sortable
                    {
                        string argtxt = ((LinkButton)header.Controls[0]).CommandArgument;
                        if (argtxt == Orderfld)//the expression for the current sort is the one in our CommandArgument, we want to show the little image
                        {
                            LinkButton LC = ((LinkButton)header.Controls[0]);
                            LC.Text += string.Format( "<img src='{0}' border='0'>", OrderType == 0 ? this.Page.ResolveUrl("~/Admin/images/sort_asc.gif") : this.Page.ResolveUrl("~/Admin/images/sort_desc.gif") );  //if we're sorting ascending, use the Up gif, if we're sorting descending, we'll use the Down gif
                        }
                    }
                }
            }
            else
            {
                itemID = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell hc = new TableCell();
                hc.Width = Unit.Pixel(5);
                // All row checkboxes share the name 'Checkbox', so the browser posts the checked
                // values as one comma-joined field. For example, checking IDs 3 and 7 posts "3,7".
                hc.Text = string.Format( " <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", itemID);
                e.Row.Cells.AddAt(0, hc);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // The permission check for code LJ0015 with Delete comes before anything is deleted.
            CheckCurrentRole("LJ0015", PopedomType.Delete);
            string allid = Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String).ToString();
            String[] ids = allid.Split(',');
            int id = 0;
            for (int i = 0; i < ids.Length; i++)
            {
                // Pieces that are not integers are skipped. Every parsed ID is deleted by its own
                // RUD_ProCommentEntity call.
                if (int.TryParse(ids[i], out id))
                {
                    ProCommentEntity pEntity = new ProCommentEntity();
                    pEntity.DataTable_Action_ = DataTable_Action.Delete;
                    pEntity.ID = id;
                    nct.RUD_ProCommentEntity(pEntity);
                }
            }
            // The success message shows the raw posted ID string, then redirects back to this list
            // page.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format( "批量删除({0})成功!",allid), Icon_Type.Success, Common.GetHomeBaseUrl("AdminProComment.aspx")); 
        }

        /// <summary>
        /// Language.Font reads the title from Pro, and any other value reads it from EnPro. Appending
        /// "" turns a null title into an empty string. The name is cut to 60 characters, and "..."
        /// is always added, even to short names.
        /// </summary>
        public string ReturnProName(int id, int Language)
        {
            string proname = "";
            if (Language == (int)DataLayer.Language.Font)
            {
                proname = p.GetProEntityTitle(id) + "";
            }
            else
            {
                proname = ep.GetEnProductsEntityTitle(id) + "";
            }
            return string.Format("{0}...", Common.leftx(proname, 60));
        }
    }
}
