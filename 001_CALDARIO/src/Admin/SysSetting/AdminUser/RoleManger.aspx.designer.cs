namespace CALDARIO.Admin.SysSetting.AdminUser
{
    public partial class RoleManger
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected global::System.Web.UI.WebControls.TextBox RoleName_Input;
        protected global::System.Web.UI.WebControls.TextBox RoleDiscp_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow PostButton;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
