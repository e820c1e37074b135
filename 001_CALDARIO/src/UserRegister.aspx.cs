/*
 * Page deriving from UserPage with an empty load handler; its declared fields are login, user
 * center list and registration modules.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DataLayer.BasePage;
using DataLayer.Components;

namespace CALDARIO
{
    public partial class UserRegister : UserPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
