namespace CALDARIO.Admin.zh.Abouts
{
    public partial class AdminEditAbouts
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr2;
        protected global::System.Web.UI.WebControls.TextBox Title_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr3;
        protected global::System.Web.UI.WebControls.TextBox Template_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr4;
        protected global::System.Web.UI.WebControls.TextBox AddDate_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr5;
        protected global::FredCK.FCKeditorV2.FCKeditor AContent_Iput;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow SubmitTr;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
