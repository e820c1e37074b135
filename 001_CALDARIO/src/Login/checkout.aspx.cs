/*
 * Signs the user out of forms authentication, clearing the login cookie, then redirects to the
 * login page on every request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace CALDARIO.Login
{
	public class checkout : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
	    protected void Page_Load(object sender, EventArgs e)
		{
			 //注销登陆,清除COOKIE
			FormsAuthentication.SignOut();
			
			Response.Redirect("~/login/login.aspx");
		}
	}
}
