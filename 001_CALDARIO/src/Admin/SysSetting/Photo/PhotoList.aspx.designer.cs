namespace CALDARIO.Admin.SysSetting.Photo
{
    public partial class PhotoList
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::DataLayer.WebControls.AspNetPager AspNetPager1;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
