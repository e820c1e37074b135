/*
 * Admin menu page code-behind whose empty load handler leaves all rendering to the markup.
 */
using System;
using System.Web;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Admin
{
    public partial class Menu : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
