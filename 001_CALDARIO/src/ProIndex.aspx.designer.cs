namespace CALDARIO
{
    public partial class ProIndex
    {
        protected global::CALDARIO.Module.UserLogin userloginmod;
        protected global::CALDARIO.Module.ProClass proclassmod;
        protected global::System.Web.UI.WebControls.Literal liad;
        protected global::CALDARIO.Module.NewPro newpromod;
    }
}
