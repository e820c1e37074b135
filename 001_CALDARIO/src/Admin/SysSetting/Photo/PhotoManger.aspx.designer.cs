namespace CALDARIO.Admin.SysSetting.Photo
{
    public partial class PhotoManger
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;

        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;

        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;

        protected global::System.Web.UI.WebControls.TextBox PhotoName_Input;

        protected global::System.Web.UI.WebControls.TextBox PhotoPath_Input;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton Buttonb;

        protected global::System.Web.UI.WebControls.TextBox PhotoUrl_Input;

        protected global::System.Web.UI.WebControls.TextBox AddDate_Input;

        protected global::System.Web.UI.WebControls.TextBox PhotoDescp_Input;

        protected global::System.Web.UI.HtmlControls.HtmlTable PostButton;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
