/*
 * Pages, sorts, searches and batch-deletes information items in a grid. BindDataList builds a
 * query from three ViewState-backed settings (the Where text, the sort field and the sort
 * direction) and from the pager's page index and size. It passes the Key_Input text next to that
 * query and sets the pager's record count from the count returned. Search_Click puts in a Where
 * clause holding the placeholder @p0 and goes back to page 1. GridView1_Sorting flips the
 * direction when the same column is clicked again. GridView1_RowCreated adds checkbox cells and a
 * sort arrow in the header, and Button2_Click deletes the checked IDs.
 */
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

namespace CALDARIO.Admin.zh.Others
{
    public partial class OtherList : AdminBasePage
    {
        #region o hndler
        OtherClass oc;
        DataLayer.Content.OtherInfo oi;
        #endregion 

        #region private events

        private void BindDataList()
        {
            QueryParam query = new QueryParam();
            query.Where = SearchTerms;
            query.PageIndex = AspNetPager1.CurrentPageIndex;
            query.PageSize = AspNetPager1.PageSize;
            query.Orderfld = Orderfld;
            query.OrderType = OrderType;
            int record = 0;
            // record is filled by reference with the total match count; the key text is passed on
            // every bind, not only after a search.
            List<OtherInfoEntity> list = oi.GetOtherInfoList(query, ref record, Key_Input.Text);
            GridView1.DataSource = list;
            GridView1.DataBind();
            // The pager count is set after binding, so it matches the query that was just run.
            AspNetPager1.RecordCount = record;
        }

        #endregion 

        #region protected events
        protected void Page_Load(object sender, EventArgs e)
        {
            oc = new OtherClass();
            oi = new DataLayer.Content.OtherInfo();
            // Later binds come from the pager, search and sort handlers, and ViewState keeps the
            // Where text and the sort settings across postbacks.
            if (!IsPostBack) BindDataList();
        }


        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }
        #endregion

        /// <summary>
        /// 搜索: OtherTitle中含关键字的信息
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            // The keyword is not written into the string; @p0 stands for it, and || joins it to
            // the % wildcards, so a title matches when it contains the key anywhere.
            SearchTerms = " Where OtherTitle like '%'||@p0||'%' ";
            // The pager goes back to page 1 so that a smaller result does not leave it past its
            // last page.
            AspNetPager1.CurrentPageIndex = 1;
            BindDataList();
        }

        // 存储过程 查询条件
        private string SearchTerms
        {
            get
            {
                // The default " Where 1=1 " matches every row until a search replaces it.
                if (ViewState["SearchTerms"] == null)
                    ViewState["SearchTerms"] = " Where 1=1 ";
                return (string)ViewState["SearchTerms"];
            }
            set { ViewState["SearchTerms"] = value; }
        }

        // 做个排序
        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the current sort column again flips the direction between 0 and 1; clicking
            // another column keeps the direction and changes only the field.
            if (Orderfld == e.SortExpression)
            {
                if (OrderType == 0)
                    OrderType = 1;
                else OrderType = 0;
            }
            Orderfld = e.SortExpression;
            BindDataList();
        }

        public string Orderfld
        {
            get
            {
                if (ViewState["sortOrderfld"] == null)
                    ViewState["sortOrderfld"] = "AddDate";
                return (string)(ViewState["sortOrderfld"]);
            }
            set { ViewState["sortOrderfld"] = value; }
        }

        public int OrderType
        {
            get
            {
                if (ViewState["sortOrderType"] == null)
                    ViewState["sortOrderType"] = 1;
                return (int)(ViewState["sortOrderType"]);
            }
            set { ViewState["sortOrderType"] = value; }
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int id = 0;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                Button2.Visible = true;
                TableCell headTc = new TableCell();
                headTc.Width = Unit.Pixel(5);
                headTc.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, headTc);
                foreach (TableCell tc in e.Row.Cells)
                {
                    // A sortable header cell holds a LinkButton whose CommandArgument is the
                    // column's sort expression, and only the one equal to Orderfld gets the arrow.
                    if (tc.Controls.Count > 0 && tc.Controls[0] is LinkButton)
                    {
                        string sortField = ((LinkButton)tc.Controls[0]).CommandArgument;
                        if (sortField == Orderfld)
                        {
                            LinkButton sortLb = (LinkButton)tc.Controls[0];
                            sortLb.Text += string.Format("<img src='{0}' border='0'>",
                                OrderType == 0 ? this.Page.ResolveUrl("~/Admin/images/sort_asc.gif") :
                                this.Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                        }
                    }
                }
            }
            //如果不是行头
            else
            {
                 id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell Tc = new TableCell();
                Tc.Width = Unit.Pixel(5);
                Tc.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", id);
                e.Row.Cells.AddAt(0, Tc);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0018", PopedomType.Delete);
            string sCheckboxList = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required,
                DataType.String);
            string[] Sarr = sCheckboxList.Split(',');
            int id = 0;
            for (int i = 0; i < Sarr.Length; i++)
            {
                if (int.TryParse(Sarr[i], out id))
                {
                    // A new entity with only its ID set is passed for the delete; the stored row
                    // is not loaded first.
                    OtherInfoEntity entity = new OtherInfoEntity();
                    entity.DataTable_Action_ = DataTable_Action.Delete;
                    entity.ID = id;
                    oi.RUD_OtherInfoEntity(entity);
                }
            }
            // The message shows the raw posted list, including any parts that did not parse.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", sCheckboxList), Icon_Type.Success,
                Common.GetHomeBaseUrl("OtherList.aspx"));

        }

        public string ReturnClassName(int id)
        {
            // The ID goes straight to GetOtherClassTitle, with no special case for 0.
            return oc.GetOtherClassTitle(id);
        }
    }
}
