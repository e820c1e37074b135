namespace CALDARIO.Admin.SysSetting.FriendLink
{
    public partial class FriendLinksManger
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected global::System.Web.UI.WebControls.TextBox Title_Input;
        protected global::System.Web.UI.WebControls.TextBox Pic_Input;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton Buttonb;
        protected global::System.Web.UI.WebControls.TextBox Url_Input;
        protected global::System.Web.UI.WebControls.CheckBox rdlanguage;
        protected global::System.Web.UI.HtmlControls.HtmlTable PostButton;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
