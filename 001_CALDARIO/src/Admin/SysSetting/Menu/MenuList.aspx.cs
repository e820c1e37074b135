/*
 * Lists menu entries in a paged grid, deletes checked entries in bulk and rewrites their order. On
 * first load BindDataList fills one grid page sorted by MSort, and OnStart fills a list box with
 * the entries in the same order. GridView1_RowCreated adds a checkbox column whose values
 * Button2_Click reads back for deletion. Button1_Click turns the posted order of the list box
 * items into new MSort numbers.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
namespace CALDARIO.Admin.SysSetting.Menu
{
    public partial class MenuList : AdminBasePage
    {
        MenuClass mc;

        public string OrderByListItems_UniqueID;
        protected void Page_Load(object sender, EventArgs e)
        {
            mc = new MenuClass();
            // UniqueID separates naming containers with $ while the rendered id uses _, so this
            // gives the id the client script can find; Button1 passes it to selectAll before
            // posting.
            OrderByListItems_UniqueID = OrderByListItems.UniqueID.Replace("$", "_");
            Button1.OnClientClick = string.Format("selectAll({0})", OrderByListItems_UniqueID);
            if (!IsPostBack)
            {
                BindDataList();
                OnStart();
            }
        }

        private void OnStart()
        {
            int count = 0;  //把ID,类别分类名称字段查询出来           
            QueryParam qp = new QueryParam();
            qp.Orderfld = "MSort";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            List<MenuClassEntity> list = mc.GetMenuClassList(qp, ref count);
            OrderByListItems.DataSource = list;
            OrderByListItems.DataTextField = "Title";
            OrderByListItems.DataValueField = "ID";
            OrderByListItems.DataBind();
            // Rows is set only for a non-empty list, because ListBox.Rows rejects zero; otherwise
            // the box is sized to show every entry at once.
            if (list.Count > 0)
                OrderByListItems.Rows = list.Count;
        }

        /// <summary>
        /// 绑定数据列表
        /// </summary>
        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            // The pager supplies the page index and size, and count comes back by reference as the
            // total row count so the pager can size itself.
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.Orderfld = "MSort";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            int count = 0;
            List<MenuClassEntity> list = mc.GetMenuClassList(qp, ref count);
            GridView1.DataSource = list;
            GridView1.DataBind();
            AspNetPager1.RecordCount = count;
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int id = 0;
            TableCell cell;
            // The header row gets a select-all checkbox, and this is also where Button2 is
            // switched on.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                Button2.Visible = true;
                cell = new TableCell();
                cell.Width = Unit.Pixel(5);
                cell.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, cell);
            }
            else
            {
                id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                cell = new TableCell();
                cell.Width = Unit.Pixel(5);
                // Every row checkbox shares the name Checkbox, so the checked IDs post as one
                // comma-joined value under that name.
                cell.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", id);
                e.Row.Cells.AddAt(0, cell);
            }

        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0035", PopedomType.Delete);
            string str = Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String) as string;
            // For example, a posted value of 3,x,5 skips x, and if both deletions affect a row,
            // ids becomes 3,5, for the message.
            string[] strArray = str.Split(',');
            int iresult = 0;
            string ids = "";
            int id = 0;
            for (int i = 0; i < strArray.Length; i++)
            {

                if (int.TryParse(strArray[i], out id))
                {
                    MenuClassEntity mce = mc.GetMenuClassEntity(id);
                    mce.DataTable_Action_ = DataTable_Action.Delete;
                    mce.ID = id;
                    iresult = mc.RUD_MenuClassEntity(mce);
                    if (iresult > 0)
                        ids += string.Format("{0},", id);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", ids), Icon_Type.Success, Common.GetHomeBaseUrl("MenuList.aspx"));
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string str = Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.Required, DataType.String) as string;
            if (str.Length > 0)
            {
                // Position sets the new order: posting 7,2,9 gives MSort 1 to ID 7, 2 to ID 2 and
                // 3 to ID 9. Parts that do not parse are skipped but still use up a position.
                string[] strArray = str.Split(',');
                for (int i = 0; i < strArray.Length; i++)
                {
                    int id;
                    if (int.TryParse(strArray[i], out id))
                        mc.Update_MenuClass(string.Format("MSort={0}", i + 1), string.Format("ID={0}", id));
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序列表成功!", Icon_Type.Success, Common.GetHomeBaseUrl("MenuList.aspx"));

        }
    }
}
