namespace CALDARIO
{
    public partial class Rss
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
