/*
 * Shows the line items of one order for the logged-in front-end user. Page_Load sends other
 * visitors to the user info page. On the first request, BindData loads the details whose OrderNum
 * matches the query string and that belong to an order of the current user. Markup calls
 * GetProMessage for each item to fetch one product field.
 */
using System;
using DataLayer.BasePage;
using DataLayer.Components;
using DataLayer;
using DataLayer.Content;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace CALDARIO
{
    public class EnOrderDetail : UserPage
    {

        EnPro pro;

        DataLayer.Content.OrderDetail od;

        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Repeater gvShoppingCart;

        private string OrderNum = Common.sink<string>("OrderNum", MethodType.QueryString, 21, (int)DataRequired.NoRequired, DataType.String);


        protected void Page_Load(object sender, EventArgs e)
        {
            // The redirect ends the request for visitors who fail IsFontUser, before any order
            // data is read.
            if (!base.IsFontUser()) Response.Redirect("EnUserInfo.aspx");
            pro = new EnPro();
            od = new DataLayer.Content.OrderDetail();
            if (!IsPostBack)
                BindData();
        }

        private void BindData()
        {
            int totalCount = 0;
            QueryParam qp = new QueryParam();
            // Single quotes in the order number are doubled to keep it inside the SQL literal. The
            // subquery limits matches to orders whose UserId is the current user's ID.
            qp.Where = string.Format(" where OrderNum = '{0}' and OrderNum in (select OrderNum from OrderList where UserId = {1}) ", (OrderNum ?? "").Replace("'", "''"), Ue.ID);
            List<OrderDetailEntity> odlist = od.GetOrderDetailList(qp, ref totalCount);
            gvShoppingCart.DataSource = odlist;
            gvShoppingCart.DataBind();
        }

        /// <summary>
        /// Loads the product again on every call. A typeint of 1 returns the product number, 2
        /// returns the short name, and any other value returns an empty string.
        /// </summary>
        public string GetProMessage(int ProId, int typeint)
        {
            EnProductsEntity ep = pro.GetEnProductsEntity(ProId);
            string strinfo = "";
            if (typeint == 1)
            {
                strinfo = ep.EnProNum;
            }
            if (typeint == 2)
            {
                strinfo = ep.EnProShortName;
            }
            return strinfo;
        }
    }
}
