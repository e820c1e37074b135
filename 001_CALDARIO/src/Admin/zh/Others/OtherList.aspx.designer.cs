namespace CALDARIO.Admin.zh.Others
{
    public partial class OtherList
    {
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected System.Web.UI.WebControls.GridView GridView1;
        protected DataLayer.WebControls.AspNetPager AspNetPager1;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.TextBox Key_Input;
    }
}
