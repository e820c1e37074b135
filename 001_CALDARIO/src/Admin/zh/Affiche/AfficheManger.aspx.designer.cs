namespace CALDARIO.Admin.zh.Affiche
{
    public partial class AfficheManger
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected global::System.Web.UI.WebControls.TextBox Title_Input;
        protected global::System.Web.UI.WebControls.TextBox AddDate_Input;
        protected global::System.Web.UI.WebControls.TextBox AContent_Input;
        protected global::FredCK.FCKeditorV2.FCKeditor AboutUs_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTable PostButton;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
