namespace CALDARIO.Admin.zh.Others
{
    public partial class OtherManger
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::System.Web.UI.WebControls.TextBox OtherTitle_Input;
        protected global::System.Web.UI.WebControls.TextBox OtherKey_Input;
        protected global::System.Web.UI.WebControls.TextBox OtherDescp_Input;
        protected global::System.Web.UI.WebControls.HiddenField HFOtherClassId;
        protected global::System.Web.UI.WebControls.TextBox OtherClassId_Input;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKOtherContent;
        protected global::System.Web.UI.WebControls.TextBox AddDate_Input;
        protected global::System.Web.UI.WebControls.TextBox OtherTPlath_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTable PostButton;
    }
}
