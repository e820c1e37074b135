namespace CALDARIO.Admin.zh.Down
{
    public partial class DownTree
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Literal ShowScript;
    }
}
