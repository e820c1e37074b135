namespace CALDARIO.Module
{
    public partial class OtherList
    {
        protected global::System.Web.UI.WebControls.Repeater rpOtherList;
        protected global::DataLayer.WebControls.AspNetPager otherlistpager;
    }
}
