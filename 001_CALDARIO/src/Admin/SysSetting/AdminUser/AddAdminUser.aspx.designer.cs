namespace CALDARIO.Admin.SysSetting.AdminUser
{
    public partial class AddAdminUser
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;

        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;

        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;

        protected global::System.Web.UI.WebControls.DropDownList drRole;

        protected global::System.Web.UI.WebControls.TextBox UserName_Input;

        protected global::System.Web.UI.WebControls.TextBox PassWord_Input1;

        protected global::System.Web.UI.WebControls.TextBox PassWord_Input2;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow PostButton;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
