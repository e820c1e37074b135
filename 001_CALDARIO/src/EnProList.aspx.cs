/*
 * English product list page: its user controls do the listing, and on every load, postbacks
 * included, the page only fills the liad literal with the markup from addproad.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace CALDARIO
{
	public class EnProList : DataLayer.BasePage.UserPage
	{
		protected CALDARIO.en.Module.UserLogin userloginmod;
		protected CALDARIO.en.Module.ProClass proclassmod;
		protected System.Web.UI.WebControls.Literal liad;
		protected CALDARIO.en.Module.ProList prolistmod;
		protected void Page_Load(object sender, EventArgs e)
		{
			liad.Text = this.addproad();
		}
	}
}
