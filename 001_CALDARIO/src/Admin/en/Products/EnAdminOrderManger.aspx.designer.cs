namespace CALDARIO.Admin.en.Products
{
    public partial class EnAdminOrderManger
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;

        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;

        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;

        protected global::System.Web.UI.WebControls.GridView GridView1;

        protected global::DataLayer.WebControls.AspNetPager AspNetPager1;

        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem2;

        protected global::System.Web.UI.WebControls.RadioButton rd1;

        protected global::System.Web.UI.WebControls.RadioButton rd2;

        protected global::System.Web.UI.WebControls.RadioButton rd3;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
