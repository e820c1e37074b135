/*
 * Collects a search type from three radio buttons and a keyword, then redirects to the English
 * results page with both in the query string.
 */
namespace CALDARIO.en.Module
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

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
            // The type defaults to 1 when no radio button is checked; the checks run in order, so
            // the last checked one wins.
            int seachtype = 1;
            if (rdseachtype1.Checked)
            {
                seachtype =1;
            }
            if (rdseachtype2.Checked)
            {
                seachtype = 2;
            }
            if (rdseachtype3.Checked)
            {
                seachtype = 3;
            }
            string key =keyword.Text.Trim();
            // The keyword is URL-encoded, so "red shoes" with type 2 gives
            // "?seachtype=2&key=red+shoes".
            string query
                = string.Format("?seachtype={0}&key={1}",seachtype,HttpUtility.UrlEncode(key));
            Response.Redirect("EnSeachResult.aspx"+query);


        }

    }
}
