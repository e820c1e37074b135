namespace CALDARIO.en.Module
{
    public partial class NewClass
    {
        protected global::System.Web.UI.WebControls.Literal ShowScript;
    }
}
