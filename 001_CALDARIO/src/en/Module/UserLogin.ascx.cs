/*
 * English login box. The login button checks the trimmed name and password with users.CheckUser.
 * On a match it stores the name through SetCookie with "FontUser" and redirects to
 * EnUserLogin.aspx; a failed check does nothing. The register and message buttons send the visitor
 * on through ResponseTo with argument 2.
 */
#region
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Components;
using DataLayer;
using DataLayer.Content;
#endregion

namespace CALDARIO.en.Module
{
    public partial class UserLogin : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.TextBox tbloginname;
        protected System.Web.UI.WebControls.TextBox tbloginpwd;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btLogin_Click(object sender, EventArgs e)
        {
            string name = tbloginname.Text.Trim();
            if (new DataLayer.Content.users().CheckUser(name, tbloginpwd.Text.Trim()))
            {
                // The cookie is written before the redirect, so EnUserLogin.aspx can read it.
                DataLayer.Common.SetCookie(name, "FontUser");
                Response.Redirect("EnUserLogin.aspx");
            }
        }
        protected void btnRegister_Click(object sender, EventArgs e)
        {
            DataLayer.Common.ResponseTo("EnIfarmeRegister.aspx", 2);

        }

        protected void btnPostMessage_Click(object sender, EventArgs e)
        {
            DataLayer.Common.ResponseTo("EnIfarmeMessage.aspx", 2);

        }
    }
}
