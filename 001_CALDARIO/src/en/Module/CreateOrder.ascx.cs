/*
 * English checkout form for signed-in users. On the first load, it fills the shipping fields from
 * the current user's account. On submit, it inserts an order header, then one detail row per
 * product listed in session. Products, quantities and prices come from the comma-separated Session
 * keys productids, count and price, which are read as lists lined up by index. The order total
 * comes from Session pricecount. After the details are saved, every cart row of the user is
 * deleted and the browser is sent to EnOrderList.aspx. A submit with no signed-in user (Ue.ID 0)
 * does nothing: no order is written and no message or redirect follows.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
using DataLayer.BasePage;
using DataLayer.Components;
using DataLayer.Content;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace CALDARIO.en.Module
{
    public partial class CreateOrder : UserAscx
    {
        DataLayer.Content.OrderList ol;
        DataLayer.Content.OrderDetail od;
        DataLayer.Content.SCart sc;
        protected void Page_Load(object sender, EventArgs e)
        {

            ol = new DataLayer.Content.OrderList();
            od = new DataLayer.Content.OrderDetail();
            sc = new SCart();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            // With Ue.ID 0 there is no signed-in user, and the text boxes keep their markup
            // defaults.
            if (Ue.ID != 0)
            {
                txtUserAddress.Text = Ue.UAdd;
                txtUserName.Text = Ue.UserName;
                txtUserPostCode.Text = Ue.PostCode;
                txtUserTel.Text = Ue.Phone;
            }
        }
        protected void bnOK_Click(object sender, EventArgs e)
        {
            if (Ue.ID != 0)
            {
                OrderListEntity ols = new OrderListEntity();
                ols.OrderAdd = txtUserAddress.Text.Trim();
                ols.Orderlanguage = (int)Language.En;
                // The order number is "O-" followed by the value of Common.sRndNum(5). The detail
                // rows are linked to the header only through this string.
                ols.OrderNum = string.Format( "O-{0}",Common.sRndNum(5));
                ols.OrderPhone = txtUserTel.Text.Trim();
                ols.OrderPostCode = txtUserPostCode.Text.Trim();
                // The stored name comes from Ue.UserName. This method does not read the text in
                // txtUserName.
                ols.OrderUserName = Ue.UserName;
                ols.OState = 1;
                ols.UserId = Ue.ID;
                // The total is taken from Session pricecount, not added up from the detail prices.
                // It is 0 when the key is missing or does not parse.
                ols.OPriceCount = GetPriceCount();
                ols.DataTable_Action_ = DataTable_Action.Insert;
                ol.RUD_OrderListEntity(ols);


                // The three lists are used by index. The item at position i in each list must
                // describe the same product, and counts and prices need at least as many parsed
                // entries as product IDs. Example: productids "5,9", count "2,1" and price
                // "10.50,3" give the rows (5,2,10.50) and (9,1,3).
                List<int> proids = SplitProSession();
                List<int> counts = SplitCountSession();
                List<decimal> prices = SplitPrice();

                for (int i = 0; i < proids.Count; i++)
                {
                    OrderDetailEntity ode = new OrderDetailEntity();
                    ode.DataTable_Action_ = DataTable_Action.Insert;
                    ode.Olanguage = (int)Language.En;
                    ode.OrderNum = ols.OrderNum;
                    ode.Product_Id = proids[i];
                    ode.Product_Num = counts[i];
                    ode.Price = prices[i];
                    od.RUD_OrderDetailEntity(ode);
                }
                // The cart is cleared only after every detail row has been inserted. The session
                // keys are not touched here.
                DelCart();


                Response.Redirect("EnOrderList.aspx");
            }
        }



        //删除购物车
        private void DelCart()
        {
            if (Ue.ID != 0)
            {
                // All cart rows returned for the user ID are deleted, with no language filter
                // passed. Each delete needs only the row ID, so a new entity is sent with just ID
                // and the Delete action.
                List<SCartEntity> cartRows = sc.GetSCartEntityBy(Ue.ID);
                for (int n = 0; n < cartRows.Count; n++)
                {
                    SCartEntity scae = new SCartEntity();
                    scae.ID = cartRows[n].ID;
                    scae.DataTable_Action_ = DataTable_Action.Delete;
                    sc.RUD_SCartEntity(scae);
                }
            }
        }


        private List<int> SplitProSession()
        {
            List<int> retlist = new List<int>();
            // A missing session key gives an empty list, so no detail rows are written.
            if (Session["productids"] != null)
            {
                string str = Session["productids"].ToString();
                // Empty or non-numeric pieces are dropped. For example, "3,,7" gives [3,7].
                string[] strs = str.Split(',');
                for (int i = 0; i < strs.Length; i++)
                {
                    int id = 0;
                    if (int.TryParse(strs[i], out id)) retlist.Add(id);
                }
            }
            return retlist;
        }

        private List<int> SplitCountSession()
        {
            List<int> retlist = new List<int>();
            if (Session["count"] != null)
            {
                string str = Session["count"].ToString();
                string[] strs = str.Split(',');
                for (int i = 0; i < strs.Length; i++)
                {
                    int count = 0;
                    if (int.TryParse(strs[i], out count)) retlist.Add(count);
                }
            }
            return retlist;
        }
        private decimal GetPriceCount()
        {
            decimal priceCount = 0.00M;
            if (Session["pricecount"] != null)
            {
                decimal price = 0.00M;
                // decimal.TryParse uses the current culture, so the decimal separator depends on
                // the request's culture.
                if (decimal.TryParse(Session["pricecount"].ToString(), out price))
                {
                    priceCount = price;
                }
            }
            return priceCount;
        }
        private List<decimal> SplitPrice()
        {
            List<decimal> retlist = new List<decimal>();
            if (Session["price"] != null)
            {
                string str = Session["price"].ToString();
                string[] strs = str.Split(',');
                for (int i = 0; i < strs.Length; i++)
                {
                    decimal price = 0;
                    if (decimal.TryParse(strs[i], out price)) retlist.Add(price);
                }
            }
            return retlist;
        }

    }
}
