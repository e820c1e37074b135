namespace CALDARIO.Module
{
    public partial class NewNews
    {
        protected global::System.Web.UI.WebControls.Repeater rpNewNews;
    }
}
