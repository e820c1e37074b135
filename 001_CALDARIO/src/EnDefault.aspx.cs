/*
 * Renders the English home page. The title, keywords and description come from the English fields
 * of the site settings, and the index ad is refreshed on every request.
 */
namespace CALDARIO
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using DataLayer.BasePage;
    using DataLayer.Components;
    using DataLayer;
    using DataLayer.Content;
    public class EnDefault :UserPage
    {
        SystemData sd;
        protected Literal lt_title;
        protected Literal lt_key;
        protected Literal lt_desc;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected CALDARIO.en.Module.Header headermod;
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.NewClass newclassmod;
        protected CALDARIO.en.Module.ProClass proclassmod;
        protected CALDARIO.en.Module.FriendLinks friendlinksmod;
        protected CALDARIO.en.Module.QQ server;
        protected CALDARIO.Module.ShowFlash showflashmod;
        protected CALDARIO.en.Module.ShowPro showpromod;
        protected CALDARIO.en.Module.ShowNewList shownewlistmod;
        protected CALDARIO.en.Module.ShowAffiche showaffichemod;
        protected CALDARIO.en.Module.ShowAbout showaboutmod;
        protected CALDARIO.en.Module.Seach seachmod;
        protected CALDARIO.en.Module.Vote votemod;
        protected CALDARIO.en.Module.Footer footermod;
        protected Literal liad;
        protected void Page_Load(object sender, EventArgs e)
        {
            sd=new SystemData();
            if (!IsPostBack)
            {
                BindData();
            }
            // The ad literal is set from addindexad on every request, postbacks included.
            liad.Text = addindexad();
        }
        /// <summary>
        /// Reads the site settings and writes the English title, keywords and description into
        /// literals as complete head tags; on postback the literals keep that text through view
        /// state.
        /// </summary>
        void BindData()
        {
            SystemDataEntity sdentity = sd.GetSystemDataEntity();
            lt_title.Text = string.Format("<title>{0}</title>", sdentity.EnWSTitle);
            lt_key.Text = string.Format("<meta name=\"keywords\" content=\"{0}\">", sdentity.EnGcKey);
            lt_desc.Text =
                string.Format("<meta name=\"description\" content=\"{0}\">", sdentity.EnGcDescp);

        }
    }
}
