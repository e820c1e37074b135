namespace CALDARIO.Module
{
    public partial class DownList
    {
        protected global::System.Web.UI.WebControls.Repeater rpDownList;
        protected global::DataLayer.WebControls.AspNetPager downlistpager;
    }
}
