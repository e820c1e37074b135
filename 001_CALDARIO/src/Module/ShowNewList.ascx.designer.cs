namespace CALDARIO.Module
{
    public partial class ShowNewList
    {
        protected global::System.Web.UI.WebControls.Repeater rpNewClass;
        protected global::System.Web.UI.WebControls.Literal litIntroContent;
        protected global::System.Web.UI.WebControls.Repeater rpShowNewClassList;
    }
}
