namespace CALDARIO.Admin.en.New
{
    public partial class EnNewTree
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal ShowScript;
    }
}
