namespace CALDARIO.Admin.en.Products
{
    public partial class EnProTree
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal ShowScript;
    }
}
