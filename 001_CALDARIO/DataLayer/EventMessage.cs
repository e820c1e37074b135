using System.Web;
using DataLayer.Components;

namespace DataLayer
{
    /// <summary>Shows a message page in place of the current response, and ends it.</summary>
    public class EventMessage
    {
        public static void MessageBox(int type, string title, string message, Icon_Type icon, string url)
        {
            MessageBox(type, title, message, icon, url, UrlType.Href, null);
        }

        /// <summary>With UrlType.JavaScript the link back runs url as a script.</summary>
        public static void MessageBox(int type, string title, string message, Icon_Type icon, string url, UrlType urlType)
        {
            MessageBox(type, title, message, icon, url, urlType, null);
        }

        /// <summary>script runs as the message shows (Common.BuildJs reloads the class tree).</summary>
        public static void MessageBox(int type, string title, string message, Icon_Type icon, string url, string script)
        {
            MessageBox(type, title, message, icon, url, UrlType.Href, script);
        }

        private static void MessageBox(int type, string title, string message, Icon_Type icon, string url, UrlType urlType, string script)
        {
            HttpResponse res = HttpContext.Current.Response;
            string href = urlType == UrlType.JavaScript ? "javascript:" + url : url;
            res.Clear();
            res.Write(string.Format("<html><head><title>{0}</title></head><body><div class=\"message {1} icon-{2}\"><h3>{0}</h3><p>{3}</p><p><a href=\"{4}\">返回</a></p></div>{5}</body></html>",
                HttpUtility.HtmlEncode(title), (MessageType)type, icon, HttpUtility.HtmlEncode(message), HttpUtility.HtmlAttributeEncode(href),
                string.IsNullOrEmpty(script) ? "" : "<script type=\"text/javascript\">" + script + "</script>"));
            res.End();
        }
    }
}
