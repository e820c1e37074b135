/*
 * Shows site users in a paged, sortable grid and lets an administrator delete users or switch
 * their lock flag, several at a time. Page_Load checks browse rights and creates the users and
 * UserRoles helpers on every request, but binds the grid only on the first request. After that,
 * the sort and pager events rebind it. Search clause, sort column and sort direction are kept in
 * ViewState so they survive postbacks, and BindDataList combines them with the pager position.
 * RowCreated adds a checkbox column whose posted values feed both batch buttons.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;

namespace CALDARIO.Admin.SysSetting.FontUser
{
    public class FontUserList : AdminBasePage
    {
        /// <summary>
        /// Created again in Page_Load on each request, so event handlers that run after Page_Load
        /// can use them.
        /// </summary>
        users us;
        UserRoles urs;
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected AspNetPager AspNetPager1;
        protected Button Button2;
        protected Button Button1;
        protected void Page_Load(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0027", PopedomType.Browse);
            us = new users();
            urs = new UserRoles();
            if (!IsPostBack)
            {
                BindDataList();
            }
        }

        /// <summary>
        /// Builds the query from the ViewState-backed settings and the pager's index and size. The
        /// data layer fills recordCount by reference, and that count is handed to the pager after
        /// the grid is bound.
        /// </summary>
        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.Where = SearchTerms;
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld = Orderfld;
            qp.OrderType = OrderType;
            int recordCount = 0;
            List<UsersEntity> result = us.GetUsersList(qp, ref recordCount);
            GridView1.DataSource = result;
            GridView1.DataBind();
            AspNetPager1.RecordCount = recordCount;


        }
        #region 查询条件
        /// <summary>
        /// 查询条件
        /// </summary>
        private string SearchTerms
        {
            // Defaults to " Where 1=1 ", so every row is listed until another clause is stored;
            // nothing in this class stores a different one.
            get { if (this.ViewState["SearchTerms"] == null)this.ViewState["SearchTerms"] = " Where 1=1 "; return (string)this.ViewState["SearchTerms"]; }
            set { this.ViewState["SearchTerms"] = value; }
        }
        #endregion
        #region 分页
        /// <summary>
        /// Clicking the column that is already sorted flips OrderType between 0 and 1, while
        /// clicking a different column keeps the current direction and only switches the column.
        /// Example: sorted by ID with OrderType 1, clicking ID gives 0, and then clicking another
        /// column keeps 0.
        /// </summary>
        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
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
        /// 排序字段名称
        /// </summary>
        public string Orderfld
        {
            // Falls back to "ID" when ViewState is empty, so the first load sorts by ID.
            get { if (this.ViewState["sortOrderfld"] == null)this.ViewState["sortOrderfld"] = "ID"; return (string)this.ViewState["sortOrderfld"]; }
            set { this.ViewState["sortOrderfld"] = value; }
        }
        /// <summary>
        /// 排序类型
        /// </summary>
        public int OrderType
        {
            // Starts at 1. RowCreated shows the ascending icon for 0 and the descending icon for
            // any other value.
            get { if (this.ViewState["sortOrderType"] == null)this.ViewState["sortOrderType"] = 1; return (int)this.ViewState["sortOrderType"]; }
            set { this.ViewState["sortOrderType"] = value; }
        }

        #endregion
        /// <summary>
        /// 排序列
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int id = 0;
            // Header and non-header rows both get a new first cell, so the checkbox column lines
            // up with the other columns.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                Button2.Visible = true;
                TableCell cc = new TableCell();
                cc.Width = Unit.Pixel(5);
                cc.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, cc);
                // The checkbox cell inserted at index 0 is also visited here, but it holds no
                // LinkButton and is passed over. Sortable headers carry their sort field in
                // CommandArgument, which is matched against Orderfld to attach the direction
                // arrow.
                foreach (TableCell c in e.Row.Cells)
                {
                    if (c.Controls.Count > 0 && c.Controls[0] is LinkButton)
                    {
                        string ColumnName = ((LinkButton)c.Controls[0]).CommandArgument;
                        if (ColumnName == Orderfld)
                        {
                            LinkButton LB = (LinkButton)c.Controls[0];
                            LB.Text += string.Format("<img src='{0}' border='0'>", OrderType == 0 ? this.Page.ResolveUrl("~/Admin/images/sort_asc.gif") : this.Page.ResolveUrl("~/Admin/images/sort_desc.gif"));
                        }
                    }
                }
            }
            else
            {
                id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell cc = new TableCell();
                cc.Width = Unit.Pixel(5);
                // Every row's checkbox has the same name "Checkbox", so the browser posts all
                // checked IDs under one key. The batch handlers read that key back as one
                // comma-separated string.
                cc.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", id);
                e.Row.Cells.AddAt(0, cc);
            }

        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0027", PopedomType.Delete);
            // Reads the posted "Checkbox" values, with a 2000-character limit, as one comma-joined
            // string. Any piece that TryParse cannot turn into an integer is skipped.
            string delids = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.NoRequired, DataType.String);
            string[] arr = delids.Split(',');
            int idp = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                if (int.TryParse(arr[i], out idp))
                {
                    UsersEntity user = new UsersEntity();
                    user.DataTable_Action_ = DataTable_Action.Delete;
                    user.ID = idp;
                    us.RUD_UsersEntity(user);
                }
            }
            // The message repeats the posted ID string and leads back to this list page.
            DataLayer.EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", delids), DataLayer.Components.Icon_Type.Success, DataLayer.Common.GetHomeBaseUrl("FontUserList.aspx"));
        }

        /// <summary>
        /// For each checked ID, loads the stored user, flips LockUser (1 becomes 0, any other value
        /// becomes 1) and saves it. Users in mixed states therefore each switch on their own. The
        /// rights check here uses the delete permission.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0027", PopedomType.Delete);
            string checkedIds = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.NoRequired, DataType.String);
            string[] arr = checkedIds.Split(',');
            int idp = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                if (int.TryParse(arr[i], out idp))
                {
                    UsersEntity user = us.GetUsersEntity(idp);
                    user.DataTable_Action_ = DataTable_Action.Update;
                    user.ID = idp;
                    if (user.LockUser == 1)
                    { user.LockUser = 0; }
                    else { user.LockUser = 1; }
                    us.RUD_UsersEntity(user);
                }
            }
            DataLayer.EventMessage.MessageBox((int)MessageType.Success, "批量更改成功", string.Format("批量更改({0})成功!", checkedIds), DataLayer.Components.Icon_Type.Success, DataLayer.Common.GetHomeBaseUrl("FontUserList.aspx"));
        }
        public string ReturnRoleName(int id)
        {
            // Each call asks the roles layer for the role with this id and returns its RoleName.
            return urs.GetRolesEntity(id).RoleName;
        }
        protected void AspNetPager1_PageChanged1(object sender, EventArgs e)
        {
            BindDataList();
        }
    }
}
