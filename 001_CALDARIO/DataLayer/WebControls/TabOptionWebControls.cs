/*
 * Collects the visible TabOptionItem children and writes one head link per tab inside a div, then
 * renders the children themselves. Each link's click script carries the full list of collected
 * client ids and walks it, clearing display on its own panel and setting none on the rest.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace DataLayer.WebControls
{
    /// <summary>Tabs: a head link for each TabOptionItem inside, showing that item and hiding the others; the first shows at start.</summary>
    public class TabOptionWebControls : Control
    {
        protected override void Render(HtmlTextWriter writer)
        {
            List<TabOptionItem> items = new List<TabOptionItem>();
            foreach (Control c in Controls)
                if (c is TabOptionItem && c.Visible) items.Add((TabOptionItem)c);
            List<string> ids = items.ConvertAll(i => i.ClientID);
            writer.Write("<div class=\"tabs\">");
            foreach (TabOptionItem item in items)
            {
                writer.Write("<a href=\"javascript:void(0)\" onclick=\"var a=['{0}'];for(var i=0;i<a.length;i++)document.getElementById(a[i]).style.display=a[i]=='{1}'?'':'none';\">{2}</a> ",
                    string.Join("','", ids), item.ClientID, HttpUtility.HtmlEncode(item.Tab_Name));
                // This is set before base.Render below, so the style is already in each panel's
                // first markup. With no visible items this loop never runs and only the empty div
                // is written.
                if (item != items[0]) item.Style["display"] = "none";
            }
            writer.Write("</div>");
            base.Render(writer);
        }
    }
}
