/*
 * Control that, on first load, copies the announcement text from the Affiche data object into the
 * public AfficheContent field for output; on postback the field stays an empty string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace CALDARIO.Module
{
    public class ShowAffiche : System.Web.UI.UserControl
    {
        private DataLayer.Content.Affiche aff;
        public string AfficheContent = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            aff = new DataLayer.Content.Affiche();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            AfficheContent = aff.GetAfficheEntity().AContent;

        }
    }
}
