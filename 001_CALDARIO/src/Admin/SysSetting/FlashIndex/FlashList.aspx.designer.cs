namespace CALDARIO.Admin.SysSetting.FlashIndex
{
    public partial class FlashList
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::DataLayer.WebControls.AspNetPager AspNetPager1;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
