/*
 * English product index page that declares its module controls and, on every request including
 * postbacks, fills the liad literal with the HTML returned by addproad.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace CALDARIO
{
    /// <summary>
    /// 产品展示
    /// </summary>
    public class EnProIndex : DataLayer.BasePage.UserPage
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.ProClass proclassmod;
        protected Literal liad;
        protected CALDARIO.en.Module.NewPro newpromod;
        protected void Page_Load(object sender, EventArgs e)
        {
            liad.Text = addproad();        
        }
    }
}
