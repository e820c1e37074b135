namespace CALDARIO
{
    public partial class UserInfoLogin
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
