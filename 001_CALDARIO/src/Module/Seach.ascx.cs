/*
 * A search box that turns the chosen search type and the keyword into a redirect to
 * SeachResult.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;

namespace CALDARIO.Module
{
    public class Seach : System.Web.UI.UserControl
    {
        protected RadioButton rdseachtype1;
        protected RadioButton rdseachtype2;
        protected RadioButton rdseachtype3;
        protected TextBox keyword;
        protected Button bton;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void bton_Click(object sender, EventArgs e)
        {

            // Defaults to 1 when no radio button is checked. The checks run in order, so if
            // several were checked the last wins; for example, 1 and 3 checked gives 3.
            int seachtype=1;

            if (rdseachtype1.Checked == true)
            {
                seachtype = 1;
            }
            if (rdseachtype2.Checked == true)
            {
                seachtype = 2;
            }
            if (rdseachtype3.Checked == true)
            {
                seachtype = 3;
            }

            string key=keyword.Text.Trim();

            // The keyword is trimmed and URL-encoded so spaces and symbols survive in the query
            // string. For example, "a b" with type 2 gives ?seachtype=2&key=a+b.
            string query = string.Format("?seachtype={0}&key={1}",seachtype,Server.UrlEncode(key));



            // The redirect target is relative, so it resolves against the path of the page hosting
            // the control.
            Response.Redirect("SeachResult.aspx" + query);



        }
    }
}
