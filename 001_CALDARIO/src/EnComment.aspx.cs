/*
 * English comment page whose code only declares the login, product-category and comment module
 * controls; loading does no work in code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALDARIO
{
    public class EnComment : DataLayer.BasePage.UserPage
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.ProClass proclassmod;
        protected CALDARIO.en.Module.Comment commentmod;
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
