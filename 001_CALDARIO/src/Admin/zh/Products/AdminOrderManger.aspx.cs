/*
 * Shows the line items of one order and lets an admin set the order's status. The OrderNum query
 * value selects the detail rows, and the OrderId query value selects the order whose OState picks
 * a radio button. Both values are read in field initializers on every request. The grid binds on
 * first load and on page changes. Button1_Click reloads the order, applies the checked radio
 * button and saves.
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

namespace CALDARIO.Admin.zh.Products
{
    public class AdminOrderManger : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected AspNetPager AspNetPager1;
        protected TabOptionItem TabOptionItem2;
        protected RadioButton rd1;
        protected RadioButton rd2;
        protected RadioButton rd3;
        protected Button Button1;

        /// <summary>
        /// Capped at 21 characters; OrderId is capped at 10.
        /// </summary>
        private string OrderNum = (string)Common.sink("OrderNum", MethodType.QueryString, 21, (int)DataRequired.NoRequired, DataType.String);
        private int OrderId = (int)Common.sink("OrderId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        DataLayer.Content.OrderDetail odl;
        DataLayer.Content.Pro pro;
        DataLayer.Content.OrderList ol;
        protected void Page_Load(object sender, EventArgs e)
        {
            odl = new DataLayer.Content.OrderDetail();
            pro = new DataLayer.Content.Pro();
            ol = new DataLayer.Content.OrderList();
            if (!this.IsPostBack)
            {
                BindDataList();
            }
        }
        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.PageIndex = this.AspNetPager1.CurrentPageIndex;
            qp.PageSize = this.AspNetPager1.PageSize;
            // Single quotes are doubled and null becomes an empty string, so O'1 becomes 'O''1'.
            // Only rows with Olanguage 1 are listed.
            qp.Where = string.Format(" where OrderNum = '{0}' and Olanguage = 1", (OrderNum ?? "").Replace("'", "''"));
            int reCount = 0;
            List<OrderDetailEntity> odlist = this.odl.GetOrderDetailList(qp, ref reCount);
            this.GridView1.DataSource = odlist;
            this.GridView1.DataBind();
            this.AspNetPager1.RecordCount = reCount;

            //绑定状态处理
            OrderListEntity ole = ol.GetOrderListEntity(OrderId);
            // States 1, 2 and 3 map to rd1, rd2 and rd3. Any other value, 0 included, checks rd1.
            switch (ole.OState)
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
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }
        /// <summary>
        /// Loads the product again on every call. typeint 1 returns ProNum, 2 returns ProShortName,
        /// and any other value returns an empty string.
        /// </summary>
        public string GetProMessage(int ProId, int typeint)
        {
            ProductsEntity proe = pro.GetProductsEntity(ProId);
            string rValue = "";
            if (typeint == 1)
            {
                rValue = proe.ProNum;
            }
            if (typeint == 2)
            {
                rValue = proe.ProShortName;
            }
            return rValue;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            base.CheckCurrentRole("LJ0037", PopedomType.Edit);
            int result = 0;
            OrderListEntity ole = ol.GetOrderListEntity(OrderId);
            // Checked in order, so a later checked button overrides an earlier one. If none is
            // checked, the stored state is kept.
            if (rd1.Checked)
                ole.OState = 1;
            if (rd2.Checked)
                ole.OState = 2;
            if (rd3.Checked)
                ole.OState = 3;

            ole.DataTable_Action_ = DataTable_Action.Update;
            // More than 0 counts as success. Both outcomes redirect to the order list, with the
            // failure shown as an error.
            result = ol.RUD_OrderListEntity(ole);
            if (result > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "处理成功!", Icon_Type.Information, Common.GetHomeBaseUrl("AdminOrderList.aspx"));
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作错误", "处理失败!", Icon_Type.Error, Common.GetHomeBaseUrl("AdminOrderList.aspx"));
            }
        }
    }
}
