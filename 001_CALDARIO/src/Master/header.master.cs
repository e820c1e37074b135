/*
 * Master page exposing title, keyword and description literals, plus header, left and right
 * content placeholders inside one form, between the shared header and footer modules. Its
 * Page_Load adds no logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using System.Data.SqlClient;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Master
{
    public class _default : System.Web.UI.MasterPage
    {
        protected Literal lt_title;
        protected Literal lt_key;
        protected Literal lt_desc;
        protected ContentPlaceHolder PageHeader;
        protected HtmlForm form1;
        protected CALDARIO.Module.Header headermod;
        protected ContentPlaceHolder PageLeft;
        protected ContentPlaceHolder PageRight;
        protected CALDARIO.Module.Footer footermod;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
