/*
 * Shows the line items of one order to a signed-in customer. Page_Load sends anyone who is not a
 * front-end user to UserInfo.aspx. On the first GET, BindData loads the detail rows for the order
 * number in the query string, limited to orders of the current user. GetProMessage lets each row
 * look up its product number or its short name.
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
using DataLayer.BasePage;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO
{
    /// <summary>
    /// 订单详细信息
    /// </summary>
    public class OrderDetail : UserPage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Repeater gvShoppingCart;

        /// <summary>
        /// Optional string read from the query string when the page is built; it may be null.
        /// </summary>
        private string OrderNum = (string)Common.sink("OrderNum", MethodType.QueryString, 21, (int)DataRequired.NoRequired, DataType.String);

        #region 事件
        private Pro pro;
        private DataLayer.Content.OrderDetail od;
        /// <summary>
        /// 事件：Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsFontUser())
            {
                // Redirect ends the response here, so the rest of Page_Load does not run for these
                // visitors.
                Response.Redirect("UserInfo.aspx");
            }
            //实例化
            pro = new Pro();
            od = new DataLayer.Content.OrderDetail();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        #endregion

        #region 操作

        /// <summary>
        /// 操作：BindData
        /// </summary>
        private void BindData()
        {
            int recordCount = 0;
            QueryParam qp = new QueryParam();
            // Matches the order number and also requires it to appear among the current user's
            // orders, so another user's number returns no rows. Single quotes are doubled, e.g.
            // a'b becomes a''b, and a missing number becomes an empty string.
            qp.Where = string.Format(" where OrderNum = '{0}' and OrderNum in (select OrderNum from OrderList where UserId = {1}) ",(OrderNum ?? string.Empty).Replace("'", "''"), Ue.ID);
            List<OrderDetailEntity> odlist = od.GetOrderDetailList(qp, ref recordCount);
            gvShoppingCart.DataSource = odlist;
            gvShoppingCart.DataBind();
        }

        /// <summary>
        /// 返回商品广告数据
        /// </summary>
        /// <param name="ProId"></param>
        /// <param name="typeint"></param>
        /// <returns></returns>
        public string GetProMessage(int ProId,int typeint)
        {
            // The product is loaded again on each call, once per row and field shown.
            ProductsEntity proent = pro.GetProductsEntity(ProId);
            string gStr = "";
            // 1 gives the product number, 2 gives the short name, and any other value gives an
            // empty string.
            if (typeint == 1)
            {
                gStr = proent.ProNum;
            }
            if (typeint == 2)
            {
                gStr = proent.ProShortName;
            }
            return gStr;
        }
        #endregion
    }
}
