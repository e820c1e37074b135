/*
 * English product detail page assembled from login, category and detail user controls. On each
 * load it fills the liad literal with the string returned by the inherited addproad.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer.BasePage;

namespace CALDARIO
{
    /*-----英文版----产品详情-CALDARIO----------*/
    public class EnProDetail : UserPage
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.ProClass proclassmod;
        protected Literal liad;
        protected CALDARIO.en.Module.ProDetail prodetailmod;

        /*---------页面开始初始化---------*/
        protected void Page_Load(object sender, EventArgs e)
        {
            //绑定产品广告
            liad.Text = addproad();
        }
    }
}
