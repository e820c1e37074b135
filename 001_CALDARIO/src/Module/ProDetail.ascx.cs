/*
 * Chinese-language product detail module. The product ID comes from the query string when the
 * control is built. On the first load, BindData reads the product and checks whether the user may
 * view it. It then copies the product's values into public string fields for the markup, builds a
 * category breadcrumb and sets the page title and meta data. Last, it writes the product back with
 * its view count raised by one. The image button adds the product to the signed-in user's cart
 * under the Language.Font flag, updating a row that already exists or inserting a new one. It then
 * shows a message and redirects based on the save result.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.BasePage;

namespace CALDARIO.Module
{
    public partial class ProDetail : UserAscx
    {
        /// <summary>
        /// A field initializer, so the value is read when the control is constructed, before
        /// Page_Load. It is requested as a non-required Int32, with 10 as the length argument.
        /// </summary>
        int ProId = (int)Common.sink("ProId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        public string ProLongName = "";
        public string ProGuChun = "";
        public string ProLookCount = "";
        public string ProJF = "";
        public string ProPrice = "";
        public string ProPPice = "";
        public string ProAddDate = "";
        public string ProNum = "";
        public string ProAtt = "";
        public string ProAttValue = "";
        public string Propid = ""; public string ProBigPic = "";
        public string ProClassPath = "";

        DataLayer.Content.Pro pro;
        DataLayer.Content.ProClass pc;
        DataLayer.Content.SCart sc;

        protected void Page_Load(object sender, EventArgs e)
        {
            Propid = ProId.ToString();
            pro = new DataLayer.Content.Pro();
            pc = new DataLayer.Content.ProClass();
            sc = new SCart();
            if (!IsPostBack)
            {
                BindData();
            }            
        }

        private void BindData()
        {
            DataLayer.Components.ProductsEntity pro_e = pro.GetProductsEntity(ProId);
            // The role check runs before any display field is filled from the entity.
            base.CheckUserLook(pro_e.ProRole);
            ProLongName = pro_e.ProLongName;
            ProGuChun = pro_e.ProGuChun.ToString();
            // The displayed count is the stored count plus one, so it includes the view being
            // recorded. Example: a stored 41 shows 42, and the update below saves 42.
            int looktimes = pro_e.ProLookCount + 1;
            ProLookCount = looktimes.ToString();
            ProJF = pro_e.ProJF.ToString();
            // {0:C} formats with the current thread culture's currency format.
            ProPrice = string.Format("{0:C}", pro_e.ProPrice);
            ProPPice = string.Format("{0:C}", pro_e.ProPPice);
            ProAddDate = Common.formatDate(pro_e.ProAddDate);
            ProNum = pro_e.ProNum;
            ProAtt = pro_e.ProAttName;
            ProAttValue = pro_e.ProAttValue;
            LiContent.Text = pro_e.ProContent;
            ProBigPic = pro_e.ProBigPic;
            // The breadcrumb starts with a link to ProList.aspx. After it comes the title path for
            // the product's class, built with the link prefix "ProList.aspx?ProClassId".
            ProClassPath = string.Format("<a href=\"ProList.aspx\">所有商品</a>{0}", pc.GetProClassTitlePath(pro_e.ProClassId, "ProList.aspx?ProClassId"));
            base.SetTitle(pro_e.ProLongName, pro_e.ProKey, pro_e.ProDescp, (int)Language.Font);
            // The same entity read at the start is sent back as an update, so every field is
            // written back as read, with only ProLookCount changed.
            pro_e.DataTable_Action_ = DataTable_Action.Update;
            pro_e.ProLookCount += 1;
            pro.RUD_ProductsEntity(pro_e);
        }

        /// <summary>
        /// Only signed-in users can add to the cart; this module uses language flag Language.Font. An existing
        /// cart row has its Count raised by one; otherwise a new row starts at 1. A return value
        /// above 0 counts as success.
        /// </summary>
        protected void imgbutton_Click1(object sender, ImageClickEventArgs e)
        {
            if (Ue.ID != 0)
            {
                int result = 0;
                // The entity is fetched before it is known whether a cart row exists. If the row
                // is new, ProId, UserId and Count are set below.
                SCartEntity se = sc.GetCartEntityBy(ProId, Ue.ID, (int)Language.Font);
                // The date, language and CheckOut are set on both paths, so an existing row gets a
                // fresh add date and CheckOut 0 as well.
                se.CAddDate = System.DateTime.Now;
                se.Clanguage = (int)Language.Font;
                se.CheckOut = 0;
                // This second lookup decides the path. If the row exists, it is updated with its
                // count raised by one; if not, a new row is inserted.
                if (sc.IsInCart(ProId, Ue.ID, (int)Language.Font))
                {
                    se.DataTable_Action_ = DataTable_Action.Update;
                    se.Count += 1;
                }
                else
                {
                    se.ProId = ProId;
                    se.UserId = Ue.ID;
                    se.Count = 1;
                    se.DataTable_Action_ = DataTable_Action.Insert;
                }

                result = sc.RUD_SCartEntity(se);
                // On success the user goes to ShoppingCart.aspx. On failure they come back to this
                // product's detail page.
                if (result > 0) Common.MessBox("添加到购物车成功", "ShoppingCart.aspx", System.Web.HttpContext.Current);
                else Common.MessBox("添加到购物车失败", string.Format("ProDetail.aspx?ProId={0}", ProId), System.Web.HttpContext.Current);
            }
            else
            {
                Common.MessBox("您还没有登录,请先登录", "Default.aspx", System.Web.HttpContext.Current);
            }
        }
    }
}
