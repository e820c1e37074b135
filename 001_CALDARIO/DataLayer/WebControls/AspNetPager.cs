/*
 * Draws a pager whose page number lives in ViewState: Render writes the summary and links, a
 * clicked link posts its page number back, and RaisePostBackEvent stores it in CurrentPageIndex
 * and then raises PageChanged. The page's handler must rebind the data for the new index, and
 * RecordCount must be set for the page count to be right.
 */
using System;
using System.Web.UI;

namespace DataLayer.WebControls
{
    /// <summary>
    /// Page links that post back: choosing one sets CurrentPageIndex (from 1) and raises PageChanged,
    /// whose handler binds that page. CustomInfoHTML is filled with {0} RecordCount,
    /// {1} CurrentPageIndex, {2} the page count, {3} PageSize and {4} "/".
    /// </summary>
    public class AspNetPager : Control, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        /// <summary>
        /// Returns the default while the key was never set, so every property has a value before
        /// its first assignment.
        /// </summary>
        private T Get<T>(string key, T defaultValue)
        {
            object o = ViewState[key];
            return o == null ? defaultValue : (T)o;
        }

        public int CurrentPageIndex { get { return Get("CurrentPageIndex", 1); } set { ViewState["CurrentPageIndex"] = value; } }
        public int PageSize { get { return Get("PageSize", 10); } set { ViewState["PageSize"] = value; } }
        public int RecordCount { get { return Get("RecordCount", 0); } set { ViewState["RecordCount"] = value; } }
        public string FirstPageText { get { return Get("FirstPageText", "首页"); } set { ViewState["FirstPageText"] = value; } }
        public string PrevPageText { get { return Get("PrevPageText", "上一页"); } set { ViewState["PrevPageText"] = value; } }
        public string NextPageText { get { return Get("NextPageText", "下一页"); } set { ViewState["NextPageText"] = value; } }
        public string LastPageText { get { return Get("LastPageText", "尾页"); } set { ViewState["LastPageText"] = value; } }
        public string CustomInfoHTML { get { return Get("CustomInfoHTML", "共{0}条 第{1}{4}{2}页"); } set { ViewState["CustomInfoHTML"] = value; } }

        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = int.Parse(eventArgument);
            if (PageChanged != null) PageChanged(this, EventArgs.Empty);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Ceiling of RecordCount / PageSize, at least 1: 25 records of 10 give (25+9)/10 = 3
            // pages, and 0 records still give one page; the inner Max keeps a PageSize of 0 from
            // dividing by zero.
            int pageCount = Math.Max(1, (RecordCount + PageSize - 1) / Math.Max(1, PageSize));
            int current = CurrentPageIndex;
            writer.Write("<div class=\"pager\">" + string.Format(CustomInfoHTML, RecordCount, current, pageCount, PageSize, "/") + " ");
            Link(writer, FirstPageText, 1, current > 1);
            Link(writer, PrevPageText, current - 1, current > 1);
            // Up to ten numbered links from current-4: on page 12 of 30 they run 8 to 17, on page
            // 2 they run 1 to 10.
            for (int i = Math.Max(1, current - 4); i <= Math.Min(pageCount, Math.Max(1, current - 4) + 9); i++)
                Link(writer, i.ToString(), i, i != current);
            Link(writer, NextPageText, current + 1, current < pageCount);
            Link(writer, LastPageText, pageCount, current < pageCount);
            writer.Write("</div>");
        }

        private void Link(HtmlTextWriter writer, string text, int page, bool enabled)
        {
            if (enabled)
                writer.Write("<a href=\"{0}\">{1}</a> ", Page.ClientScript.GetPostBackClientHyperlink(this, page.ToString()), text);
            else
                writer.Write("<span>{0}</span> ", text);
        }
    }
}
