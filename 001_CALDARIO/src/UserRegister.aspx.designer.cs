namespace CALDARIO
{
    public partial class UserRegister
    {
        protected global::CALDARIO.Module.UserLogin userloginmod;

        protected global::CALDARIO.Module.UserCenterList usercenterlistmod;

        protected global::CALDARIO.Module.Userregister userregistermod;
    }
}
