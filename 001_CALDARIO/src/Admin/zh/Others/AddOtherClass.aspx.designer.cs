namespace CALDARIO.Admin.zh.Others
{
    public partial class OtherInfo
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        protected global::System.Web.UI.WebControls.Label CatListTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TopTr;
        protected global::System.Web.UI.WebControls.HiddenField HFClassID;
        protected global::System.Web.UI.WebControls.TextBox ClassParentName;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr2;
        protected global::System.Web.UI.WebControls.TextBox ClassName_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr3;
        protected global::System.Web.UI.WebControls.TextBox ClassTpath_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr4;
        protected global::System.Web.UI.WebControls.TextBox ClassKey_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr5;
        protected global::System.Web.UI.WebControls.TextBox ClassDescp_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow SubmitTr;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
