using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace DataLayer.WebControls
{
    /// <summary>
    /// The admin page's head menu. A button shows only where the admin holds its right on the
    /// module code the page passed to CheckCurrentRole.
    /// </summary>
    public class HeadMenuWebControls : Control
    {
        private readonly List<HeadMenuButtonItem> buttonList = new List<HeadMenuButtonItem>();

        public List<HeadMenuButtonItem> ButtonList
        {
            get { return buttonList; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string code = Context.Items["PageCode"] as string;
            writer.Write("<div class=\"headmenu\">");
            foreach (HeadMenuButtonItem b in buttonList)
            {
                if (!AdminBasePage.HasPopedom(code, b.ButtonPopedom)) continue;
                string url = b.ButtonUrlType == UrlType.JavaScript ? "javascript:" + b.ButtonUrl : b.ButtonUrl;
                writer.Write("<a href=\"{0}\">", HttpUtility.HtmlAttributeEncode(url));
                if (!string.IsNullOrEmpty(b.ButtonIcon))
                    writer.Write("<img src=\"{0}\" alt=\"\" />", ResolveUrl("~/Admin/images/" + b.ButtonIcon));
                writer.Write("{0}</a> ", HttpUtility.HtmlEncode(b.ButtonName));
            }
            writer.Write("</div>");
        }
    }
}
