namespace CALDARIO
{
    public partial class Index
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
