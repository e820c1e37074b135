/*
 * English product detail module. The product ID comes from the query string when the control is
 * built. On the first load, BindData reads the English product record and checks whether the user
 * may view it. It then copies the product's values into public string fields for the markup,
 * builds an "All Products" breadcrumb, sets the title and meta data under Language.En, and saves
 * the record with its view count raised by one. The image button adds the product to the signed-in
 * user's cart with the Language.En flag, updating a row that already exists or inserting a new
 * one. It then shows a message and redirects to EnShoppingCart.aspx, back to this product, or to
 * EnDefault.aspx for an anonymous user.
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

namespace CALDARIO.en.Module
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
        public string Propid = "";
        public string ProBigPic="";
        public string ProClassPath = "";

        DataLayer.Content.EnPro pro;
        DataLayer.Content.EnProClass pc;
        DataLayer.Content.SCart sc;

        protected void Page_Load(object sender, EventArgs e)
        {
            Propid = ProId.ToString();
            pro = new DataLayer.Content.EnPro();
            pc = new DataLayer.Content.EnProClass();
            sc = new SCart();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            DataLayer.Components.EnProductsEntity en_pro_e = pro.GetEnProductsEntity(ProId);
            // The role check runs before any display field is filled from the entity.
            base.CheckUserLook(en_pro_e.EnProRole);
            ProLongName = en_pro_e.EnProLongName;            
            ProGuChun = en_pro_e.EnProGuChun.ToString();
            // This shows the stored count, which does not include the current view. Example: a
            // stored 41 shows 41, and the update below saves 42.
            ProLookCount = en_pro_e.EnProLookCount.ToString();
            ProJF = en_pro_e.EnProJF.ToString();
            // {0:C} formats with the current thread culture's currency format.
            ProPrice = string.Format("{0:C}", en_pro_e.EnProPrice);
            ProPPice = string.Format("{0:C}", en_pro_e.EnProPPice);
            ProAddDate = Common.formatDate(en_pro_e.EnProAddDate);
            ProNum = en_pro_e.EnProNum;
            ProAtt = en_pro_e.EnProAttName;
            ProAttValue = en_pro_e.EnProAttValue;
            LiContent.Text = en_pro_e.EnProContent;
            ProBigPic = en_pro_e.EnProBigPic;
            // The breadcrumb starts with a link to EnProList.aspx. After it comes the title path
            // for the English class, built with the link prefix "EnProList.aspx?ProClassId".
            ProClassPath = string.Format("<a href=\"EnProList.aspx\">All Products</a>{0}", pc.GetEnProClassTitlePath(en_pro_e.EnProClassId, "EnProList.aspx?ProClassId"));
            base.SetTitle(en_pro_e.EnProLongName, en_pro_e.EnProKey, en_pro_e.EnProDescp, (int)Language.En);
            // The entity read at the start is sent back as an update, so every field is written
            // back as read, with only EnProLookCount changed.
            en_pro_e.DataTable_Action_ = DataTable_Action.Update;
            en_pro_e.EnProLookCount += 1;
            pro.RUD_EnProductsEntity(en_pro_e);
        }

        /// <summary>
        /// Only signed-in users can add to the cart; this module uses language flag Language.En. An existing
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
                SCartEntity se = sc.GetCartEntityBy(ProId, Ue.ID, (int)Language.En);
                // The date, language and CheckOut are set on both paths, so an existing row gets a
                // fresh add date and CheckOut 0 as well.
                se.CAddDate = System.DateTime.Now;
                se.Clanguage = (int)Language.En;
                se.CheckOut = 0;
                // This second lookup decides the path. If the row exists, it is updated with its
                // count raised by one; if not, a new row is inserted.
                if (sc.IsInCart(ProId, Ue.ID, (int)Language.En))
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
                // On success the user goes to EnShoppingCart.aspx. On failure they come back to
                // EnProDetail.aspx for the same ProId.
                if (result > 0) Common.MessBox("添加到购物车成功", "EnShoppingCart.aspx", System.Web.HttpContext.Current);
                else Common.MessBox("添加到购物车失败", string.Format("EnProDetail.aspx?ProId={0}", ProId), System.Web.HttpContext.Current);
            }
            else
            {
                Common.MessBox("您还没有登录,请先登录", "EnDefault.aspx", System.Web.HttpContext.Current);
            }
        }
    }
}
