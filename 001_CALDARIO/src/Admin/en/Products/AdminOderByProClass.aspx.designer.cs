namespace CALDARIO.Admin.en.Products
{
    public partial class AdminOderByProClass
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;

        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;

        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;

        protected global::System.Web.UI.WebControls.Label CatListTitle;

        protected global::System.Web.UI.WebControls.ListBox OrderByListItems;

        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
