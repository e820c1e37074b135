/*
 * A front-end login page. Page_Load shows either the login form or the signed-in name, depending
 * on IsFontUser. When the query has Action=Out, it signs the user out and reloads.
 * ImageButton1_Click checks the trimmed name and password with CheckUser. On success it sets the
 * login cookie through Common.SetCookie and redirects back here, so the next request sees the
 * signed-in state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer;

namespace CALDARIO
{
public class UserLogin : DataLayer.BasePage.UserPage
{
 

    users us;
    /// <summary>
    /// Read in a field initializer, so it is set before Page_Load; Out is the only value the page
    /// acts on.
    /// </summary>
    string action = (string)DataLayer.Common.sink("Action", MethodType.QueryString, 3, (int)DataRequired.NoRequired, DataType.String);

    protected HtmlLink Skin;
    protected HtmlForm form1;
    protected HtmlTable loginbefore;
    protected TextBox tbloginname;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox tbloginpwd;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected Button ImageButton1;
    protected HtmlTable loginafer;
    protected Label lbusername;

    protected void Page_Load(object sender, EventArgs e)
    {
        us = new users();
        if (IsFontUser())
        {
            loginafer.Visible = true;
            loginbefore.Visible = false;
            lbusername.Text = HttpContext.Current.User.Identity.Name;
        }
        else
        {
            loginbefore.Visible = true;
            loginafer.Visible = false;

        }


        // The sign-out check runs after the panels are set, and the redirect ends the response, so
        // the reload builds the page again after SignOut.
        if (action == "Out")
        {
            FormsAuthentication.SignOut();

            Response.Redirect("UserLogin.aspx");
        }
        


    }
    private void BindData()
    {
     

    }




 

    protected void ImageButton1_Click(object sender, EventArgs e)
    {

        
        string lgname =tbloginname.Text.Trim();
        string lgpwd = tbloginpwd.Text.Trim();
       

        // When CheckUser returns false, nothing is shown and the form stays as posted.
        if (us.CheckUser(lgname, lgpwd))
        {
            Common.SetCookie(lgname, "FontUser");
            Response.Redirect("UserLogin.aspx");
        }

    }
}
}
