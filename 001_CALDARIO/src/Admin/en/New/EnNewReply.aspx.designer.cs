namespace CALDARIO.Admin.en.New
{
    public partial class EnNewReply
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
