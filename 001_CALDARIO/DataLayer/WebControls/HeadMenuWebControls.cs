using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using DataLayer.Components;

namespace DataLayer.WebControls
{
    /// <summary>
    /// The admin page's head menu. Where the page passed a module code to CheckCurrentRole, a button
    /// shows only if the admin holds its right on that code; else every button shows. A button
    /// without an icon whose right is Add, Edit or Delete reads that verb before its name.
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
                if (code != null && !AdminBasePage.HasPopedom(code, b.ButtonPopedom)) continue;
                string verb = b.ButtonPopedom == PopedomType.Add ? "添加" : b.ButtonPopedom == PopedomType.Edit ? "修改" : b.ButtonPopedom == PopedomType.Delete ? "删除" : "";
                string name = b.ButtonName ?? "";
                if (string.IsNullOrEmpty(b.ButtonIcon) && !name.StartsWith(verb)) name = verb + name;
                string url = b.ButtonUrlType == UrlType.JavaScript ? "javascript:" + b.ButtonUrl : b.ButtonUrl;
                writer.Write("<a href=\"{0}\">", HttpUtility.HtmlAttributeEncode(url));
                if (!string.IsNullOrEmpty(b.ButtonIcon))
                    writer.Write("<img src=\"{0}\" alt=\"\" />", ResolveUrl("~/Admin/images/" + b.ButtonIcon));
                writer.Write("{0}</a> ", HttpUtility.HtmlEncode(name));
            }
            writer.Write("</div>");
        }
    }
}
