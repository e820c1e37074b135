namespace CALDARIO
{
    public partial class _Default
    {
        protected global::System.Web.UI.WebControls.Literal lt_title;
        protected global::System.Web.UI.WebControls.Literal lt_key;
        protected global::System.Web.UI.WebControls.Literal lt_desc;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::CALDARIO.Module.Header headermod;
        protected global::CALDARIO.Module.UserLogin userloginmod;
        protected global::CALDARIO.Module.NewClass newclassmod;
        protected global::CALDARIO.Module.ProClass proclassmod;
        protected global::CALDARIO.Module.FriendLinks friendlinksmod;
        protected global::CALDARIO.Module.QQ server;
        protected global::CALDARIO.Module.ShowFlash showflashmod;
        protected global::CALDARIO.Module.ShowPro showpromod;
        protected global::CALDARIO.Module.ShowNewList shownewlistmod;
        protected global::CALDARIO.Module.ShowAffiche showaffichemod;
        protected global::CALDARIO.Module.ShowAbout showaboutmod;
        protected global::CALDARIO.Module.Seach seachmod;
        protected global::CALDARIO.Module.Vote VoteMod;
        protected global::CALDARIO.Module.Footer footermod;
        protected global::System.Web.UI.WebControls.Literal liad;
    }
}
