namespace CALDARIO.Admin.en.Others
{
    public partial class EnOtherManger
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::System.Web.UI.WebControls.TextBox EnOtherTitle_Input;
        protected global::System.Web.UI.WebControls.TextBox EnOtherKey_Input;
        protected global::System.Web.UI.WebControls.TextBox EnOtherDescp_Input;
        protected global::System.Web.UI.WebControls.HiddenField HFOtherClassId;
        protected global::System.Web.UI.WebControls.TextBox EnOtherClassId_Input;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKOtherContent;
        protected global::System.Web.UI.WebControls.TextBox EnAddDate_Input;
        protected global::System.Web.UI.WebControls.TextBox EnOtherTPlath_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTable PostButton;
    }
}
