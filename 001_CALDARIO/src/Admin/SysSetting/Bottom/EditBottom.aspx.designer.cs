namespace CALDARIO.Admin.SysSetting.Bottom
{
    public partial class EditBottom
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected global::FredCK.FCKeditorV2.FCKeditor fckbottom;
        protected global::System.Web.UI.HtmlControls.HtmlTable PostButton;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem2;
        protected global::FredCK.FCKeditorV2.FCKeditor fckenbottom;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
