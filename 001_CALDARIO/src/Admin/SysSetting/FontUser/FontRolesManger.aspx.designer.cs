namespace CALDARIO.Admin.SysSetting.FontUser
{
    public partial class FontRolesManger
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected global::System.Web.UI.WebControls.TextBox RoleName_Input;
        protected global::System.Web.UI.WebControls.TextBox RoleDiscp_Input;
        protected global::System.Web.UI.WebControls.CheckBox isdef;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow PostButton;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
