namespace CALDARIO.Admin.SysSetting.AdminUser
{
    public partial class AdminPremissionManger
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected global::System.Web.UI.WebControls.Label RoleName_Txt;
        protected global::System.Web.UI.WebControls.Repeater Module_Main;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow ButtonTr_End;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
