using System;
using System.Web;
using System.Web.Security;
using System.Security.Principal;
using System.Web.SessionState;


namespace CALDARIO
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
            // Roles are attached only when a user exists, is authenticated and has a forms
            // authentication identity. Any other request keeps its current principal.
            if (HttpContext.Current.User != null)
            {
                if (HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    if (HttpContext.Current.User.Identity is FormsIdentity)
                    {
                        FormsIdentity id = (FormsIdentity)HttpContext.Current.User.Identity;
                        FormsAuthenticationTicket ticket = id.Ticket;
                        string userData = ticket.UserData;
                        // The ticket's UserData is read as a comma-separated role list. For
                        // example, "Admin,Editor" gives two roles, and empty UserData gives a
                        // single empty-string role.
                        String[] roles = userData.Split(',');
                        // The current principal is replaced with one that has the same identity
                        // plus these roles, so later role checks in the request see them.
                        HttpContext.Current.User = new GenericPrincipal(id, roles);
                    }
                }
            }
           
        }
        protected void Application_Error(object sender, EventArgs e)
        {
        }
    }
}
