/*
 * Copies the AboutUs text of the Affiche entity into the public IntroContent field. This happens
 * only on the first load; on postbacks IntroContent stays an empty string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALDARIO.en.Module
{
    public class ShowIntro : System.Web.UI.UserControl
    {
        private DataLayer.Content.Affiche aff;
        public string IntroContent = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            aff = new DataLayer.Content.Affiche();
            if (!this.IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            this.IntroContent = aff.GetAfficheEntity().AboutUs;
        }

    }

}
