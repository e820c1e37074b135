/*
 * English master page. It declares the head, the title, keyword and description literals, the
 * header and footer controls, and the PageHeader, PageLeft and PageRight placeholders that content
 * pages fill. Its load handler is empty, so lt_title, lt_key and lt_desc are not set here.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CALDARIO.Master
{
    public class EnDefault : System.Web.UI.MasterPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.WebControls.Literal lt_title;
        protected System.Web.UI.WebControls.Literal lt_key;
        protected System.Web.UI.WebControls.Literal lt_desc;
        protected System.Web.UI.WebControls.ContentPlaceHolder PageHeader;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected CALDARIO.en.Module.Header headermod;
        protected System.Web.UI.WebControls.ContentPlaceHolder PageLeft;
        protected System.Web.UI.WebControls.ContentPlaceHolder PageRight;
        protected CALDARIO.en.Module.Footer footermod;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
