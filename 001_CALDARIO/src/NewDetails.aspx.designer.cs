namespace CALDARIO
{
    public partial class NewDetails
    {
        protected global::CALDARIO.Module.UserLogin userloginmod;
        protected global::CALDARIO.Module.NewClass newclassmod;
        protected global::System.Web.UI.WebControls.Literal liad;
        protected global::CALDARIO.Module.NewDetail newdetailmod;
    }
}
