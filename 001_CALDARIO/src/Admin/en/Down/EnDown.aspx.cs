/*
 * Lists English downloads in a paged, sortable GridView with a checkbox column for batch deletion.
 * BindDataList builds a QueryParam from the search clause, the pager's page index and size, and
 * the sort field and direction. It asks ds.GetEnDownsList for one page plus the total count and
 * binds them to the grid and the pager. The search clause and the sort state live in ViewState, so
 * paging, sorting and searching on later postbacks all rebuild the query from the same stored
 * values. Button2_Click reads the posted checkbox values and deletes each ID, checking delete
 * rights under code LJ0009.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;

namespace CALDARIO.Admin.en.Down
{
    public class EnDown : AdminBasePage
    {

        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected AspNetPager AspNetPager1;
        protected Button Button2;
        protected TextBox Key_Input;

        EnDownClass dc;
        EnDowns ds;

        protected void Page_Load(object sender, EventArgs e)
        {
   
            dc = new EnDownClass();
            ds = new EnDowns();

            // Only the first request binds here; later binds come from the pager, sort and search
            // handlers.
            if (!IsPostBack)
            {
                BindDataList();
            }
        }



        /// <summary>
        /// 绑定列表查询
        /// </summary>
        private void BindDataList()
        {

            //查询记录实例化
            QueryParam qp = new QueryParam();
            // A WHERE clause kept in ViewState; until a search is run it matches every row.
            qp.Where = SearchTerms;
            qp.PageIndex = this.AspNetPager1.CurrentPageIndex;
            qp.PageSize = this.AspNetPager1.PageSize;
            qp.Orderfld = this.Orderfld;
            qp.OrderType = this.OrderType;


            int count;

            // The keyword is passed as its own argument next to the clause, which names it only
            // through the placeholder @p0.
            List<EnDownsEntity> list = ds.GetEnDownsList(qp, out count, Key_Input.Text);


            GridView1.DataSource = list;
            GridView1.DataBind();

            // The pager uses the total count from the out parameter to work out how many pages to
            // offer.
            this.AspNetPager1.RecordCount = count;

        }



        /// <summary>
        /// 分页改变时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AspNetPager1_PageChanged(Object sender, EventArgs e)
        {


            BindDataList();
        }


        /****************************************************/

        /// <summary>
        /// Search: the downloads whose EnDName holds the keyword
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            // Storing the clause in ViewState keeps the filter for later page and sort postbacks.
            // The page index goes back to 1 so the new result starts on its first page.
            SearchTerms = " Where EnDName like '%'||@p0||'%' ";
            AspNetPager1.CurrentPageIndex = 1;
            BindDataList();
        }

        /// <summary>
        /// 查询条件SQL
        /// </summary>
        private string SearchTerms
        {
            get
            {
                // Defaults to a clause that is true for every row, so an unsearched list shows all
                // downloads.
                if (this.ViewState["SearchTerms"] == null)
                    this.ViewState["SearchTerms"] = " Where 1=1 ";
                return (string)this.ViewState["SearchTerms"];
            }
            set { this.ViewState["SearchTerms"] = value; }
        }



        
        /// <summary>
        /// 设置排序的字段
        /// </summary>
        public string Orderfld
        {

            set
            {
                ViewState["sortOrderfld"] = value;
            }

            get
            {
                // Defaults to EnAddDate.
                if (ViewState["sortOrderfld"] == null)
                    ViewState["sortOrderfld"] = "EnAddDate";
                return (string)ViewState["sortOrderfld"];
            }
        }

        

        /// <summary>
        /// 排序类型
        /// 0为升序;1为降序
        /// </summary>
        public int OrderType
        {

            set
            {
                ViewState["sortOrderType"] = value;
            }

            get
            {
                // Defaults to 1, the descending order described above.
                if (ViewState["sortOrderType"] == null)
                    ViewState["sortOrderType"] = 1;
                return (int)ViewState["sortOrderType"];
            }
        }
        /// <summary>
        /// 列表排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {

            // Clicking the column that is already sorted flips the direction, while a new column
            // keeps the current direction. For example, with OrderType 1 a second click on
            // EnAddDate sets EnumHelper.OrderType.Asc; with OrderType 0 it sets Desc.
            if (this.Orderfld == e.SortExpression)
            {

                if (this.OrderType == 0) //如果当前是升序,则更改为降序
                    this.OrderType = (int)EnumHelper.OrderType.Desc;
                else
                    this.OrderType = (int)EnumHelper.OrderType.Asc;

            }
            this.Orderfld = e.SortExpression;


            BindDataList();

        }






        /// <summary>
        /// 绑定全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {

            //列表中有ID和title属性
            int id = 0;

            if (e.Row.RowType == DataControlRowType.Header)
            {

                // Button2 is made visible only when a header row is created.
                Button2.Visible = true;

                TableCell tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                // A select-all checkbox goes into a new first cell; its onclick calls the page's
                // SelectAll script.
                tc.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";

                // Inserting at index 0 shifts every other header cell right by one. The data rows
                // insert their own first cell the same way, so the columns stay aligned.
                e.Row.Cells.AddAt(0, tc);

                foreach (TableCell newtc in e.Row.Cells)
                {

                    // Sortable headers hold a LinkButton whose CommandArgument is the sort
                    // expression. The one that matches Orderfld gets an arrow image for the
                    // current direction.
                    if (newtc.Controls.Count > 0 && newtc.Controls[0] is LinkButton)
                    {
                        string sortField = ((LinkButton)newtc.Controls[0]).CommandArgument;//获得名称


                        if (sortField == Orderfld)
                        {

                            LinkButton lb = (LinkButton)newtc.Controls[0];
                            lb.Text += string.Format("<img src='{0}' border='0'>", OrderType == 0 ? this.Page.ResolveUrl("~/Admin/images/sort_asc.gif") : this.Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                        }


                    }

                }
            }
            else
            {

                // Each data row reads its record ID, which becomes the value of the checkbox in
                // its first cell.
                id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));

                TableCell tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                // Every row checkbox has the name Checkbox, so all ticked values are posted under
                // that one name and read back joined by commas.
                tc.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", id);

                e.Row.Cells.AddAt(0, tc);
            }
        }





        protected void Button2_Click(object sender, EventArgs e)
        {


            //权限判断栏,如果没有权限将返回或抛出异常
            CheckCurrentRole("LJ0009", PopedomType.Delete);


            // The comma-joined list of ticked IDs, such as "3,7,12", read as required.
            string checkedIds = (string)DataLayer.Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);


            int id = 0;
            string[] idArray = checkedIds.Split(',');
            for (int i = 0; i < idArray.Length; i++)
            {
                // Entries that do not parse as integers are skipped; each valid ID is deleted with
                // its own RUD_EnDownsEntity call.
                if (int.TryParse(idArray[i], out id))
                {
                    DataLayer.Components.EnDownsEntity entity = new DataLayer.Components.EnDownsEntity();
                    entity.DataTable_Action_ = DataTable_Action.Delete;
                    entity.ID = id;
                    ds.RUD_EnDownsEntity(entity);
                }

            }
            // The message repeats the posted ID string as it was received.
            DataLayer.EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", checkedIds), Icon_Type.Success, Common.GetHomeBaseUrl("EnDown.aspx"));

        }



        /// <summary>
        /// Looks up a category title by ID through dc, which Page_Load sets on every request.
        /// </summary>
        public string ReturnEnClassName(int id)
        {
            
            return dc.GetEnDownClassTitle(id);

        }
    }
}
