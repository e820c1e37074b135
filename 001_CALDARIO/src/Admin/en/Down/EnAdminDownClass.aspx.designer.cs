namespace CALDARIO.Admin.en.Down
{
    public partial class EnAdminDownClass
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;

        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;

        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;

        protected global::System.Web.UI.WebControls.GridView GridView1;

        protected global::DataLayer.WebControls.AspNetPager AspNetPager1;

        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
