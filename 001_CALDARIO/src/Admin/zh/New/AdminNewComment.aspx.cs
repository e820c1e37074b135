/*
 * Shows news comments in a paged, sortable grid with a checkbox column and lets an admin delete
 * the checked ones in bulk. Sort field, sort direction and filter live in ViewState and are read
 * by BindDataList each time it rebinds. The pager, sort and first-load paths all rebind through
 * BindDataList. GridView1_RowCreated adds a checkbox to every row, and Button2_Click reads the
 * posted checkbox values back as IDs to delete. ReturnNewName serves the grid with the title of
 * each comment's news item, looked up by language.
 */
namespace CALDARIO.Admin.zh.New
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using DataLayer;
    using DataLayer.Components;
    using DataLayer.Content;
    public class AdminNewComment : AdminBasePage
    {
        NewsComment nct;
        DataLayer.Content.News nsinfo;
        EnNews ensinfo;
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected DataLayer.WebControls.AspNetPager AspNetPager1;
        protected Button Button2;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The helpers are rebuilt on every request, postbacks included, because the delete
            // handler and title lookups need them outside the first load.
            nct=new NewsComment();
            nsinfo=new DataLayer.Content.News();
            ensinfo=new EnNews();
            // Only the first load binds here; on postback the grid keeps its rows from view state
            // and the pager or sort handler rebinds explicitly.
            if (!IsPostBack)
            {
                BindDataList();
            }
        }
        private void BindDataList()
        {
            // The query combines the view-state filter and sort with the pager's current page and
            // size; the total row count comes back through the ref argument and sizes the pager.
            QueryParam qp = new QueryParam();
            qp.Where= SearchTerms;
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld=Orderfld;
            qp.OrderType=OrderType;
            int count = 0;
            List<NewCommentEntity> nce = nct.GetNewCommentList(qp, ref count);
            GridView1.DataSource = nce;
            GridView1.DataBind();
            AspNetPager1.RecordCount = count;
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }


        private string SearchTerms
        {
            get
            {
                // With nothing stored, an always-true Where clause is used, so the list is
                // unfiltered.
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
            // Clicking the column already sorted flips the direction, 0 ascending and 1 descending
            // as the header arrows show; clicking another column keeps the current direction and
            // only switches the field.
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
                // A fresh page sorts by NAddDate, and with OrderType defaulting to 1 that sort is
                // descending.
                if (ViewState["sortOrderfld"] == null)
                    ViewState["sortOrderfld"] = "NAddDate";
                return (string)ViewState["sortOrderfld"];
            }
            set { ViewState["sortOrderfld"] = value; }
        }

        public int OrderType
        {
            get
            {
                if (ViewState["sortOrderType"] == null)
                    ViewState["sortOrderType"] =1;
                return (int)ViewState["sortOrderType"];
            }
            set { ViewState["sortOrderType"] = value; }
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int id =0;
            TableCell nt;
            // The header gets a select-all checkbox cell at position 0, which shifts every column
            // right by one; other rows get the same extra cell so columns stay aligned.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                Button2.Visible = true;
                nt = new TableCell();
                nt.Width = Unit.Pixel(5);
                nt.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, nt);
                // The sort link whose CommandArgument equals Orderfld gets an arrow image: the
                // ascending one when OrderType is 0, the descending one otherwise.
                foreach (TableCell tc in e.Row.Cells)
                {
                    if (tc.Controls.Count > 0 && tc.Controls[0] is LinkButton)
                    {
                        string cmdname = ((LinkButton)tc.Controls[0]).CommandArgument;
                        if (cmdname == Orderfld)
                        {
                            LinkButton bttc = (LinkButton)tc.Controls[0];
                            bttc.Text += string.Format("<img src='{0}' border='0'>",
                                OrderType==0?this.Page.ResolveUrl("~/Admin/images/sort_asc.gif"):
                                this.Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                        }
                    }
                }
            }
            else
            {
                // Every non-header row reads ID from its data item, and its checkbox posts that ID
                // under the shared name Checkbox.
                id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                nt = new TableCell();
                nt.Width = Unit.Pixel(5);
                nt.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />",id);
                e.Row.Cells.AddAt(0, nt);
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0005", PopedomType.Delete);//权限检查
            // All checked boxes share the name Checkbox, so the post arrives as a comma-joined
            // list such as "3,7"; each entry that parses is deleted by ID, here 3 then 7, and any
            // other entry is skipped.
            string check = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            string[] arry= check.Split(',');
            int id = 0;
            for (int i = 0; i < arry.Length; i++)
            {
                if (int.TryParse(arry[i], out id))
                {
                    NewCommentEntity it=new NewCommentEntity();
                    it.DataTable_Action_=DataTable_Action.Delete;
                    it.ID=id;
                    nct.RUD_NewCommentEntity(it);
                }
            }
            // The message echoes the raw posted list and points back to this page.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", check), Icon_Type.Information, Common.GetHomeBaseUrl("AdminNewComment.aspx"));
        }
        public string ReturnNewName(int id, int Language)
        {
            string NewName = "";
            // Language.Font picks the Chinese news title and any other value the English one;
            // appending an empty string turns a null title into an empty string.
            if (Language == (int)DataLayer.Language.Font)
            {//中文
                NewName = nsinfo.GetNewsEntityTitle(id) + "";
            }
            else
            {//英文
                NewName = ensinfo.GetEnNewsEntityTitle(id) + "";
            }
            // The title goes through Common.leftx with 60, and "..." is appended in every case.
            return string.Format("{0}...", Common.leftx(NewName, 60));
        }

    }
}
