namespace CALDARIO.Admin.SysSetting.Comm
{
    public partial class Reply
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::System.Web.UI.WebControls.TextBox Title_Input;
        protected global::System.Web.UI.WebControls.TextBox Content_Input;
        protected global::System.Web.UI.WebControls.TextBox UserName_Input;
        protected global::System.Web.UI.WebControls.TextBox Email_Input;
        protected global::System.Web.UI.WebControls.TextBox ReContent_Input;
        protected global::System.Web.UI.WebControls.TextBox UsserIp_Input;
        protected global::System.Web.UI.WebControls.TextBox AddDate_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow PostButton;
    }
}
