/*
 * Shows the current user's English shopping cart and lets them change quantities, remove one line,
 * clear the cart or move on to ordering. BindData loads the lines for Ue.ID and binds the
 * repeater, whose item handler sums quantities and prices into ProCount and PriceCount during the
 * bind. The update and clear buttons read cart ids from the rendered rows, touch only rows whose
 * stored owner is the current user, and reload the page by redirect. The order button passes the
 * rows' ids, counts and prices to the order page through session strings.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Content;
using DataLayer.BasePage;
using DataLayer;
using DataLayer.Components;
using System.Collections.Generic;

namespace CALDARIO.en.Module
{
    public partial class ShoppingCart : UserAscx
    {
        SCart sc;
        /// <summary>
        /// These fields start fresh on every request, so the totals hold only what the latest bind
        /// added.
        /// </summary>
        public string ProKind = "0";
        public int ProCount = 0;
        public decimal PriceCount = 00.00M;

        protected void Page_Load(object sender, EventArgs e)
        {
            sc = new SCart();
            if (!this.IsPostBack) 
            {
                BindData();
            }
        }

        private void BindData()
        {
            List<ShoppingCartEntity> list = sc.GetEnShoppingCartList(Ue.ID);
            rpcartlist.DataSource = list;
            rpcartlist.DataBind();
            // ProKind is the number of cart lines, not the sum of their quantities.
            ProKind = list.Count.ToString();
            // Stored after DataBind because PriceCount is only filled by rpcartlist_ItemDataBound
            // during that call.
            Session["pricecount"] = PriceCount;

            SetTitle("Shopping Cart", "", "", (int)Language.En);

        }

        protected void rpcartlist_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            int cartid;
            if (int.TryParse(e.CommandArgument.ToString(), out cartid))
            {
                SCartEntity scart = new SCartEntity();
                scart.ID = cartid;
                scart.DataTable_Action_ = DataTable_Action.Delete;
                sc.RUD_SCartEntity(scart);
                // Rebinds right away; on a postback Page_Load skipped BindData, so the totals here
                // start from zero.
                BindData();
            }
        }

        protected void updatecount_Click1(object sender, EventArgs e)
        {
            List<int> countlist = new List<int>();
            List<int> cartidlist = new List<int>();
            foreach (RepeaterItem rpitem in rpcartlist.Items)
            {
                bool isint1 = false;
                bool isint2 = false;
                int count = 0;
                int cartid = 0;
                TextBox tbox = rpitem.FindControl("tbcount") as TextBox;
                HiddenField hf = rpitem.FindControl("HFcartid") as HiddenField;
                // Rows whose count or id does not parse are skipped, and both lists grow together
                // so that index i pairs a count with its cart id.
                isint1 = int.TryParse(tbox.Text.Trim(), out count);
                isint2 = int.TryParse(hf.Value, out cartid);
                if (isint1 && isint2)
                {
                    // Negative input is stored as its absolute value; for example, "-3" becomes 3.
                    countlist.Add(Math.Abs(count));
                    cartidlist.Add(cartid);
                }
            }
            for (int i = 0; i < cartidlist.Count; i++)
            {
                SCartEntity scart = sc.GetSCartEntity(cartidlist[i]);
                scart.Count = countlist[i];
                scart.DataTable_Action_ = DataTable_Action.Update;
                // Only rows owned by the current user are updated.
                if (scart.UserId == Ue.ID)
                    sc.RUD_SCartEntity(scart);
            }
            // Redirecting reloads the page, so the bind and the totals reflect the new counts.
            Response.Redirect("EnShoppingCart.aspx");
        }

        protected void clearcount_Click(object sender, EventArgs e)
        {
            List<int> cartidlist = new List<int>();
            foreach (RepeaterItem rpitem in rpcartlist.Items)
            {
                int cartid = 0;
                HiddenField hf = rpitem.FindControl("HFcartid") as HiddenField;
                if (int.TryParse(hf.Value, out cartid))
                {
                    cartidlist.Add(cartid);
                }
            }
            for (int i = 0; i < cartidlist.Count; i++)
            {
                SCartEntity scart = sc.GetSCartEntity(cartidlist[i]);
                scart.DataTable_Action_ = DataTable_Action.Delete;
                if (scart.UserId == Ue.ID)
                    sc.RUD_SCartEntity(scart);
            }
            Response.Redirect("EnShoppingCart.aspx");
        }

        protected void rpcartlist_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header and footer items carry no data item, so only item rows add to the totals.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                ShoppingCartEntity scartEntity = e.Item.DataItem as ShoppingCartEntity;
                this.ProCount += scartEntity.ProCount;
                this.PriceCount += scartEntity.ProCountPrice;
            }
        }

        protected void orderbt_Click(object sender, EventArgs e)
        {
            // With no rows, nothing is stored and the page stays where it is.
            if (rpcartlist.Items.Count > 0)
            {
                StringBuilder sbidlist = new StringBuilder();
                StringBuilder sbcountlist = new StringBuilder();
                StringBuilder sbpricelist = new StringBuilder();
                foreach (RepeaterItem rpitem in rpcartlist.Items)
                {
                    HiddenField hf = rpitem.FindControl("HFid") as HiddenField;
                    // Each value is prefixed with a comma, so two rows give strings like ",5,9";
                    // the counts are the raw box text and are not parsed.
                    sbidlist.Append(",");
                    sbidlist.Append(hf.Value);
                    TextBox tb = rpitem.FindControl("tbcount") as TextBox;
                    sbcountlist.Append(",");
                    sbcountlist.Append(tb.Text.Trim());
                    Label lb = rpitem.FindControl("lbPrice") as Label;
                    sbpricelist.Append(",");
                    sbpricelist.Append(lb.Text.Trim());
                }
                Session["count"] = sbcountlist.ToString();
                Session["productids"] = sbidlist.ToString();
                Session["price"] = sbpricelist.ToString();
                Response.Redirect("EnCreatOrder.aspx");
            }
        }
        /// <summary>
        /// 格式化字符串为货币
        /// </summary>
        public string DecToString(Decimal value)
        {
            // Formats as fixed-point with two decimals, so 12.5 gives "12.50", and the decimal
            // separator follows the current culture.
            return value.ToString("f2");
        }
    }
}
