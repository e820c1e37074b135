namespace CALDARIO.en.Module
{
    public partial class ProDetail
    {
        protected global::System.Web.UI.WebControls.ImageButton imgbutton;
        protected global::System.Web.UI.WebControls.Literal LiContent;
    }
}
