/*
 * User control that, on the first load only, copies the EnContent of the English notice entity
 * into the public AfficheContent string for the markup. On postbacks it stays empty.
 */
#region
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;

#endregion
namespace CALDARIO.en.Module
{
    public class ShowAffiche : System.Web.UI.UserControl
    {
        EnAffiche aff;
        public string AfficheContent = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            aff = new EnAffiche();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            AfficheContent = aff.GetEnAfficheEntity().EnContent;
        }

    }
}
