namespace CALDARIO.Admin.zh.Others
{
    public partial class AdminEditOtherClass
    {
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        protected System.Web.UI.WebControls.Label CatListTitle;
        protected System.Web.UI.HtmlControls.HtmlTableRow TopTr;
        protected System.Web.UI.WebControls.Label ClassParentName;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr2;
        protected System.Web.UI.WebControls.TextBox ClassName_Input;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr3;
        protected System.Web.UI.WebControls.TextBox ClassTpath_Input;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr4;
        protected System.Web.UI.WebControls.TextBox ClassKey_Input;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr5;
        protected System.Web.UI.WebControls.TextBox ClassDescp_Input;
        protected System.Web.UI.HtmlControls.HtmlTableRow SubmitTr;
        protected System.Web.UI.WebControls.Button Button1;
    }
}
