namespace CALDARIO.Admin.SysSetting.Flash
{
    public partial class FlashsList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
