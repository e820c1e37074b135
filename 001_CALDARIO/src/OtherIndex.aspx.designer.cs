namespace CALDARIO
{
    public partial class OtherIndex
    {
        protected global::CALDARIO.Module.UserLogin userloginmod;

        protected global::CALDARIO.Module.OtherClass otherclassmod;

        protected global::CALDARIO.Module.OtherList otherlistmod;
    }
}
