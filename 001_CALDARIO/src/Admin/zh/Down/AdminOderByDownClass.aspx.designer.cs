namespace CALDARIO.Admin.zh.Down
{
    public partial class AdminOderByDownClass
    {
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected System.Web.UI.WebControls.Label CatListTitle;
        protected System.Web.UI.WebControls.ListBox OrderByListItems;
        protected System.Web.UI.WebControls.Button Button2;
    }
}
