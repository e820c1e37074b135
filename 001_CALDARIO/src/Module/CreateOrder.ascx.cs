/*
 * Turns the logged-in user's cart into an order. The first load prefills shipping fields from the
 * current user, Ue. On submit, bnOK_Click inserts an order header and then one detail row per
 * product. The products, quantities, prices and total come from comma-separated session values.
 * Afterwards the user's stored cart rows are deleted and the browser is sent to the order list.
 */
namespace CALDARIO.Module
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using DataLayer;
    using DataLayer.BasePage;
    using DataLayer.Components;
    using DataLayer.Content;

    public class CreateOrder:UserAscx
    {
        protected System.Web.UI.WebControls.TextBox txtUserName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox txtUserAddress;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.TextBox txtUserPostCode;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.TextBox txtUserTel;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.Button bnOK;
        private DataLayer.Content.OrderList ol;
        private DataLayer.Content.OrderDetail od;
        private SCart sc;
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
            // With Ue.ID of 0 the fields stay blank.
            if (Ue.ID != 0)
            {
               txtUserAddress.Text=Ue.UAdd;
               txtUserName.Text = Ue.UserName;
               txtUserPostCode.Text = Ue.PostCode;
               txtUserTel.Text = Ue.Phone;
            }
        }
        protected void bnOK_Click(object sender, EventArgs e)
        {
            // Without a logged-in user the click does nothing.
            if (Ue.ID!=0)
            {
                OrderListEntity ole = new OrderListEntity();
                ole.OrderAdd = txtUserAddress.Text.Trim();
                ole.Orderlanguage = (int)Language.Font;
                // The order number is "O-" plus the result of Common.sRndNum(5); the header and
                // every detail row share it.
                ole.OrderNum = string.Format("O-{0}", Common.sRndNum(5));
                ole.OrderPhone = txtUserTel.Text.Trim();
                ole.OrderPostCode = txtUserPostCode.Text.Trim();
                ole.OrderUserName = Ue.UserName;
                ole.OState = 1;
                ole.UserId = Ue.ID;
                ole.OPriceCount=GetPriceCount();
                ole.DataTable_Action_ = DataTable_Action.Insert;
                // The header is inserted first; each detail row links to it only through OrderNum.
                ol.RUD_OrderListEntity(ole);
                List<int> productidlist = SplitProSession();
                List<int> countList = SplitCountSession();
                List<decimal> priceList = SplitPrice();
                // The three session lists are parallel, and position i of each describes one line.
                // E.g. productids "5,9", count "2,1", price "10.5,3" give two details, 5 ×2 at
                // 10.5 and 9 ×1 at 3. The count and price lists need at least as many entries as
                // product IDs or the indexing throws. An entry that fails to parse is dropped,
                // which shifts the later entries of its list.
                for (int i = 0; i < productidlist.Count; i++)
                {
                    OrderDetailEntity ode = new OrderDetailEntity();
                    ode.DataTable_Action_ = DataTable_Action.Insert;
                    ode.Olanguage = (int)Language.Font;
                    ode.OrderNum = ole.OrderNum;
                    ode.Product_Id = productidlist[i];
                    ode.Product_Num = countList[i];
                    ode.Price = priceList[i];
                    od.RUD_OrderDetailEntity(ode);
                }
                // The cart is cleared only after all details are written; the redirect to
                // OrderList.aspx is relative to the current page.
                DelCart();
                Response.Redirect("OrderList.aspx");
            }
        }
        private void DelCart()
        {
            if (Ue.ID != 0)
            {
                // Each of the user's cart rows is deleted by ID, using a fresh entity that carries
                // only the ID and the delete action.
                List<SCartEntity> cartRows = sc.GetSCartEntityBy(Ue.ID);
                for (int i = 0; i < cartRows.Count; i++)
                {
                    SCartEntity cartRow = new SCartEntity();
                    cartRow.ID = cartRows[i].ID;
                    cartRow.DataTable_Action_ = DataTable_Action.Delete;
                    sc.RUD_SCartEntity(cartRow);
                }
            }
 
        }
        /// <summary>
        /// A missing session key gives an empty list, and then no detail rows are written.
        /// </summary>
        private List<int> SplitProSession()
        {
            List<int> idlist = new List<int>();
            if (Session["productids"] != null)
            {
                string[] strarray = Session["productids"].ToString().Split(',');
                for (int i = 0; i < strarray.Length; i++)
                {
                    int id = 0;
                    if (int.TryParse(strarray[i], out id)) idlist.Add(id);
                }

            }
            return idlist;
        }
        private List<int> SplitCountSession()
        {
            List<int> countList = new List<int>();
            if (Session["count"] != null)
            {
                string[] strarray = Session["count"].ToString().Split(',');
                for (int i = 0; i < strarray.Length; i++)
                {
                    int count = 0;
                    if (int.TryParse(strarray[i], out count)) countList.Add(count);
                }
            }
            return countList;
        }
        /// <summary>
        /// The order total from session; a missing or unparsable value gives 0.
        /// </summary>
        private decimal  GetPriceCount()
        {
            decimal priceCount = 0.00m;
            if (Session["pricecount"] != null)
            {
                decimal price = 0.00m;
                if (decimal.TryParse(Session["pricecount"].ToString(), out price))
                {
                    priceCount = price;
                }
            }
            return priceCount;
        }
        private List<decimal> SplitPrice()
        {
            List<decimal> priceList = new List<decimal>();
            if (Session["price"] != null)
            {
                string[] strarray = Session["price"].ToString().Split(',');
                for (int i = 0; i < strarray.Length; i++)
                {
                    decimal price = 0.00m;
                    // Prices are parsed with the current thread culture.
                    if (decimal.TryParse(strarray[i], out price)) priceList.Add(price);
                }
            }
            return priceList;        
        }
    }
}
