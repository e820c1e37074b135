namespace CALDARIO
{
    public partial class UserInfo
    {
        protected global::CALDARIO.Module.UserLogin userloginmod;
        protected global::CALDARIO.Module.UserCenterList usercenterlistmod;
        protected global::CALDARIO.Module.UserInfo userinfomod;
    }
}
