namespace CALDARIO
{
    public partial class EnNewIndex
    {
        protected global::CALDARIO.en.Module.UserLogin userloginmod;
        protected global::CALDARIO.en.Module.NewClass newclassmod;
        protected global::System.Web.UI.WebControls.Literal liad;
        protected global::CALDARIO.en.Module.NewList newlistmod;
    }
}
