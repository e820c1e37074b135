/*
 * Shows the line items of one English-language order and lets an admin change that order's status.
 * Page_Load checks browse rights, creates the three data-layer objects on every request and binds
 * only on first load; the pager event binds again for each page change. The grid is filtered by
 * the OrderNum query value, but the status buttons come from the order loaded by OrderId, so both
 * query values must name the same order. Saving checks edit rights, copies the selected button
 * into OState and updates the stored order.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;

namespace CALDARIO.Admin.en.Products
{
    //OrderDetail  OrderList
    public partial class EnAdminOrderManger : AdminBasePage
    {
        /// <summary>
        /// Both values are read from the query string at field initialisation on every request,
        /// postbacks included, so the URL must keep carrying them; neither is required.
        /// </summary>
        int OrderId = (int)Common.sink("OrderId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        string OrderNum = (string)Common.sink("OrderNum", MethodType.QueryString, 21, (int)DataRequired.NoRequired, DataType.String);

        DataLayer.Content.OrderDetail odl;
        DataLayer.Content.EnPro enpro;
        DataLayer.Content.OrderList ol;
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CheckCurrentRole("LJ0038", PopedomType.Browse);
            // Fields do not survive between requests, so these objects are rebuilt each time; the
            // pager and button handlers run later in the same request and depend on them.
            odl = new DataLayer.Content.OrderDetail();
            enpro = new DataLayer.Content.EnPro();
            ol = new DataLayer.Content.OrderList();
            if (!IsPostBack)
                BindDataList();
        }
        private void BindDataList()
        {
            QueryParam q = new QueryParam();
            q.PageIndex = AspNetPager1.CurrentPageIndex;
            q.PageSize = AspNetPager1.PageSize;
            // Single quotes in OrderNum are doubled before being spliced into the SQL text, so
            // O'Neil becomes O''Neil; a missing OrderNum becomes an empty string.
            q.Where = string.Format(" where OrderNum = '{0}' and Olanguage = {1}", (OrderNum ?? "").Replace("'", "''"), (int)Language.En);

            int count = 0;
            // count is filled by reference with the total number of matching rows, which the pager
            // needs to work out its page count.
            List<OrderDetailEntity> details = odl.GetOrderDetailList(q, ref count);

            this.GridView1.DataSource = details;
            this.GridView1.DataBind();
            this.AspNetPager1.RecordCount = count;

            // OState values 1 to 3 select the matching button, and any other value, such as 0,
            // shows as state 1, so saving without a change stores 1.
            switch (ol.GetOrderListEntity(OrderId).OState)
            {
                case 1:
                    rd1.Checked = true;
                    break;
                case 2:
                    rd2.Checked = true;
                    break;
                case 3:
                    rd3.Checked = true;
                    break;
                default:
                    rd1.Checked = true;
                    break;
            }
        }


        protected void AspNetPager1_PageChanged(
         object sender, EventArgs e)
        {
            this.BindDataList();
        }

        /// <summary>
        /// Returns the product number for typeint 1, the short name for 2, and an empty string for
        /// any other value.
        /// </summary>
        public string GetProMessage(int ProId,int typeint)
        {

            /**
             * 参数:
             * ProId 产品id
             * typeint 请求方式：1 产品编号 2 短简介
             * **/
            EnProductsEntity product = enpro.GetEnProductsEntity(ProId);
            string backstr = "";
            if (typeint == 1)
            {
                backstr = product.EnProNum;
            }
            if (typeint == 2)
            {
                backstr = product.EnProShortName;
            }

            return backstr;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            this.CheckCurrentRole("LJ0038", PopedomType.Edit);

            int result = 0;
           // The stored order is reloaded so that only OState changes and every other field keeps
           // its saved value.
           OrderListEntity ae=ol.GetOrderListEntity(OrderId);
           // If no button is checked, OState keeps its stored value.
           if (rd1.Checked) ae.OState = 1;
           if (rd2.Checked) ae.OState = 2;
           if (rd3.Checked) ae.OState = 3;
           ae.DataTable_Action_ = DataTable_Action.Update;
           result=ol.RUD_OrderListEntity(ae);
           // A result above zero counts as success; both outcomes send the user back to the order
           // list.
           if (result > 0)
           {
               EventMessage.MessageBox((int)MessageType.Success, "操作成功", "处理成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EnAdminOrderList.aspx"));
           }
           else
           {
               EventMessage.MessageBox((int)MessageType.Success, "操作错误", "处理失败!", Icon_Type.Error, Common.GetHomeBaseUrl("EnAdminOrderList.aspx"));
           }




        }

    }
}
