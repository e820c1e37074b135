namespace CALDARIO.Admin.SysSetting.AdminUser
{
    public partial class AdminUserManger
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected global::System.Web.UI.WebControls.Label UserName_Input;
        protected global::System.Web.UI.WebControls.TextBox PassWord_Old;
        protected global::System.Web.UI.WebControls.TextBox PassWord_New1;
        protected global::System.Web.UI.WebControls.TextBox PassWord_New2;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow PostButton;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem2;
        protected global::System.Web.UI.WebControls.CheckBox IsLock;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow PostButton1;
        protected global::System.Web.UI.WebControls.Button Button2;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem3;
        protected global::System.Web.UI.WebControls.DropDownList drRole;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow PostButton2;
        protected global::System.Web.UI.WebControls.Button Button3;
    }
}
