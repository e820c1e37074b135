/*
 * Shows the current user's cart and handles removing items, changing quantities, clearing the cart
 * and checking out. BindData loads the user's cart rows. While the repeater binds, ItemDataBound
 * adds each row's quantity and line price into ProCount and PriceCount, and the price total is
 * then stored in session. Update and clear read cart IDs from each row's hidden field, change only
 * rows owned by the current user, and redirect so the cart reloads. Checkout copies product IDs,
 * quantities and prices from the rendered rows into session strings and redirects to the order
 * page.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DataLayer;
using DataLayer.BasePage;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.Module
{
    /// <summary>
    /// 购物车
    /// </summary>
	public class ShoppingCart : UserAscx
	{
        protected Repeater rpcartlist;
        protected Button updatecount;
        protected Button clearcount;
        protected Button orderbt;

        /// <summary>
        /// 购物车商品类型数量
        /// </summary>
        public string ProKind = "0";
        /// <summary>
        /// 购物车商品总数量
        /// </summary>
        public int ProCount = 0;
        /// <summary>
        /// 购物车商品总价
        /// </summary>
        public decimal PriceCount = 0.00M;

        #region 事件
        /// <summary>
        /// Created in Page_Load on every request, because the event handlers that use it run after
        /// Page_Load.
        /// </summary>
        private SCart sc;
        /// <summary>
        /// 事件：Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            sc = new SCart();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 操作：BindData
        /// </summary>
        private void BindData()
        {
            // Ue is the current user supplied by the base class; only that user's cart rows are
            // listed.
            List<ShoppingCartEntity> cartList = this.sc.GetShoppingCartList(Ue.ID);
            rpcartlist.DataSource = cartList;
            rpcartlist.DataBind();
            // This is the number of distinct cart rows, not the sum of quantities; that sum goes
            // to ProCount during binding.
            ProKind = cartList.Count.ToString();
            // Stored after DataBind, because PriceCount is complete only once ItemDataBound has
            // run for every row.
            Session["pricecount"] = PriceCount;
            
            SetTitle("购物车", "", "", (int)Language.Font);          
           
        }

        /// <summary>
        /// 事件：选择商品
        /// </summary>
        protected void rpcartlist_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            int sid = 0;
            // The command argument is the cart row ID, and a non-numeric argument does nothing;
            // after the delete the list is rebound so the totals are recomputed.
            if(int.TryParse(e.CommandArgument.ToString(),out sid))
            {
                SCartEntity scToEntity = new SCartEntity();
                scToEntity.ID = sid;
                scToEntity.DataTable_Action_ = DataTable_Action.Delete;
                sc.RUD_SCartEntity(scToEntity);
                BindData();
            }
        }

        /// <summary>
        /// 事件：更新选择商品
        /// </summary>
        protected void updatecount_Click1(object sender, EventArgs e)
        {
            List<int> counts = new List<int>();
            List<int> cartIds = new List<int>();
            foreach (RepeaterItem rpi in rpcartlist.Items)
            {
                bool countOk = false;
                bool idOk = false;
                int count;
                int cartId;
                TextBox tbcount = rpi.FindControl("tbcount") as TextBox;
                HiddenField HFcartid = rpi.FindControl("HFcartid") as HiddenField;
                countOk = int.TryParse(tbcount.Text.Trim(), out count);
                idOk = int.TryParse(HFcartid.Value, out cartId);
                if (countOk && idOk)
                {
                    // Negative quantities are stored as their absolute value, e.g. '-3' becomes 3;
                    // a row whose box or hidden ID fails to parse is left out entirely.
                    counts.Add(Math.Abs(count));
                    cartIds.Add(cartId);
                }
            }
            for (int i = 0; i < cartIds.Count; i++)
            {
                SCartEntity cartRow = sc.GetSCartEntity(cartIds[i]);
                // counts and cartIds are filled together, so index i pairs each row with its
                // quantity.
                cartRow.Count = counts[i];
                cartRow.DataTable_Action_ = DataTable_Action.Update;
                // Each row is reloaded and saved only if it belongs to the current user.
                if (cartRow.UserId == Ue.ID)
                    sc.RUD_SCartEntity(cartRow);
            }
            // The redirect reloads the cart with a fresh GET, so the totals are rebuilt from
            // stored data.
            Response.Redirect("ShoppingCart.aspx");
        }

        /// <summary>
        /// 事件：清空选择商品
        /// </summary>
        protected void clearcount_Click(object sender, EventArgs e)
        {
            List<int> cartIds = new List<int>();
            foreach (RepeaterItem rpi in rpcartlist.Items)
            {
                int cartId;
                HiddenField HFcartid = rpi.FindControl("HFcartid") as HiddenField;
                if (int.TryParse(HFcartid.Value, out cartId))
                {
                    cartIds.Add(cartId);
                }
            }
            for (int i = 0; i < cartIds.Count; i++)
            {
                SCartEntity cartRow = sc.GetSCartEntity(cartIds[i]);
                cartRow.DataTable_Action_ = DataTable_Action.Delete;
                // Rows not owned by the current user are left untouched.
                if (cartRow.UserId == Ue.ID)
                    sc.RUD_SCartEntity(cartRow);
            }
            Response.Redirect("ShoppingCart.aspx");
        }

        protected void rpcartlist_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no cart row, so only item and
            // alternating-item rows are summed.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                ShoppingCartEntity sce = e.Item.DataItem as ShoppingCartEntity;
                ProCount += sce.ProCount;
                PriceCount += sce.ProCountPrice;
               
            }
        }

        /// <summary>
        /// 事件：订单
        /// </summary>
        protected void orderbt_Click(object sender, EventArgs e)
        {
            // An empty cart does nothing.
            if (rpcartlist.Items.Count > 0)
            {
                StringBuilder proids = new StringBuilder();
                StringBuilder count = new StringBuilder();
                StringBuilder price = new StringBuilder();
                foreach (RepeaterItem rpi in rpcartlist.Items)
                {
                    HiddenField proIdField = rpi.FindControl("HFid") as HiddenField;
                    // Each value is preceded by a comma, so three items give strings such as
                    // ',12,7,3', and all three strings keep the same item order.
                    proids.Append(",");
                    proids.Append(proIdField.Value);
                    TextBox countBox = rpi.FindControl("tbcount") as TextBox;
                    count.Append(",");
                    count.Append(countBox.Text.Trim());
                    Label priceLabel = rpi.FindControl("lbPrice") as Label;
                    price.Append(",");
                    price.Append(priceLabel.Text.Trim());
                }
                // The values come from the rendered row controls, not from stored rows, and are
                // handed on through session before the redirect to CreatOrder.aspx.
                Session["count"] = count.ToString();
                Session["productids"] = proids.ToString();
                Session["price"] = price.ToString();
                Response.Redirect("CreatOrder.aspx");
            }
        }

        /// <summary>
        /// 返回货币格式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string DecToString(decimal value)
        {
            // Formats with two decimals, e.g. 3.5 gives '3.50'.
            return value.ToString("f2");
        }
        #endregion
}
}
