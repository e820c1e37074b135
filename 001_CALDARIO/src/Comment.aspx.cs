/*
 * Page derived from UserPage with an empty Page_Load; it only declares the user-login,
 * product-class and comment module fields.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;

namespace CALDARIO
{
    public class Comment : DataLayer.BasePage.UserPage
    {
        protected Module.UserLogin userloginmod;
        protected Module.ProClass proclassmod;
        protected Module.Comment commentmod;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
