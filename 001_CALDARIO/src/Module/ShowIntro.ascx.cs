/*
 * Gives the control's markup the AboutUs text of the notice entity through the public IntroContent
 * field, and fills that field only on the first load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Content;
using DataLayer;
using System.Data.SqlClient;
using DataLayer.Components;

namespace CALDARIO.Module
{
    public class ShowIntro : System.Web.UI.UserControl
    {

        /// <summary>
        /// Stays empty on postbacks, because BindData runs only when IsPostBack is false.
        /// </summary>
        public string IntroContent = "";

        Affiche aff;
        protected void Page_Load(object sender, EventArgs e)
        {

            aff = new Affiche();

            if (!IsPostBack)
            {
                BindData();
            }

        }

        private void BindData()
        {


            IntroContent = aff.GetAfficheEntity().AboutUs;

        }
    }
}
