using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using DataLayer.Components;

namespace DataLayer
{
    /// <summary>Shared helpers of the pages: reading request values, text, cookies and messages.</summary>
    public class Common
    {
        private static readonly Random rnd = new Random();

        /// <summary>The folder uploads go to.</summary>
        public static string UpLoadDir = "~/UploadFiles/";

        /// <summary>Script the admin messages run to reload the class tree beside them.</summary>
        public static string BuildJs = "try{parent.frames[0].location.reload();}catch(e){}";

        private static string Read(string name, MethodType method)
        {
            HttpRequest req = HttpContext.Current.Request;
            return method == MethodType.Form ? req.Form[name] : method == MethodType.QueryString ? req.QueryString[name] : req[name];
        }

        /// <summary>
        /// Reads a request value. Empty with required 1 refuses; longer than maxLen (0: no limit)
        /// refuses; a value that is not of the DataType refuses. An empty optional value gives
        /// the type's default: "", 0, DateTime.Now. Bool gives 1 for a ticked box, else 0.
        /// </summary>
        public static object sink(string name, MethodType method, int maxLen, int required, DataType type)
        {
            return sink(name, name, method, maxLen, required, type);
        }

        /// <summary>sink whose refusal names the field by its label.</summary>
        public static object sink(string label, string name, MethodType method, int maxLen, int required, DataType type)
        {
            return Check(label, Read(name, method), maxLen, required, type, Refuse);
        }

        public static T sink<T>(string name, MethodType method, int maxLen, int required, DataType type)
        {
            return (T)sink(name, method, maxLen, required, type);
        }

        /// <summary>sink for the front pages: the refusal names the field by its label and goes back.</summary>
        public static object sinkFont(string label, string name, MethodType method, int maxLen, int required, DataType type)
        {
            return Check(label, Read(name, method), maxLen, required, type, msg => MessBox(msg, "javascript:history.back();", HttpContext.Current));
        }

        private static void Refuse(string msg)
        {
            EventMessage.MessageBox((int)MessageType.Error, "操作失败", msg, Icon_Type.Error, "history.back();", UrlType.JavaScript);
        }

        internal static object Check(string label, string value, int maxLen, int required, DataType type, Action<string> refuse)
        {
            value = (value ?? "").Trim();
            if (value.Length == 0)
            {
                if (required == (int)DataRequired.Required)
                {
                    refuse(string.Format("{0} 不能为空!", label));
                    return null;
                }
                switch (type)
                {
                    case DataType.Int32:
                    case DataType.Bool: return 0;
                    case DataType.Float: return 0m;
                    case DataType.DateTime: return DateTime.Now;
                    default: return "";
                }
            }
            if (maxLen > 0 && value.Length > maxLen)
            {
                refuse(string.Format("{0} 长度不能超过 {1}!", label, maxLen));
                return null;
            }
            int i; decimal d; DateTime t;
            switch (type)
            {
                case DataType.Bool:
                    return value == "0" || value.Equals("false", StringComparison.OrdinalIgnoreCase) ? 0 : 1;
                case DataType.Int32:
                    if (int.TryParse(value, out i)) return i;
                    break;
                case DataType.Float:
                    if (decimal.TryParse(value, out d)) return d;
                    break;
                case DataType.DateTime:
                    if (DateTime.TryParse(value, out t)) return t;
                    break;
                case DataType.Email:
                    if (Regex.IsMatch(value, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) return value;
                    break;
                default:
                    return value;
            }
            refuse(string.Format("{0} 格式不正确!", label));
            return null;
        }

        /// <summary>Escapes a value for a quoted SQL string.</summary>
        public static string inSQL(string s)
        {
            return (s ?? "").Replace("'", "''");
        }

        public static string formatDate(DateTime d)
        {
            return d.ToString("yyyy-MM-dd");
        }

        /// <summary>MD5 of the text in lower-case hex: all 32 digits, or the middle 16 for length 16.</summary>
        public static string md5(string s, int length)
        {
            StringBuilder sb = new StringBuilder();
            using (MD5 m = MD5.Create())
                foreach (byte b in m.ComputeHash(Encoding.UTF8.GetBytes(s ?? ""))) sb.Append(b.ToString("x2"));
            return length == 16 ? sb.ToString(8, 16) : sb.ToString();
        }

        /// <summary>A random string of n digits.</summary>
        public static string RndNum(int n)
        {
            StringBuilder sb = new StringBuilder();
            lock (rnd) for (int i = 0; i < n; i++) sb.Append(rnd.Next(10));
            return sb.ToString();
        }

        /// <summary>A number made of the time and n random digits, for order and product numbers.</summary>
        public static string sRndNum(int n)
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss") + RndNum(n);
        }

        /// <summary>Signs the user in with forms authentication; the role goes in the ticket's UserData.</summary>
        public static void SetCookie(string name, string role)
        {
            FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, name, DateTime.Now, DateTime.Now.AddMinutes(60), false, role);
            HttpCookie cookie = new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket));
            cookie.Path = FormsAuthentication.FormsCookiePath;
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        /// <summary>Sends the browser to url: in this window (1) or in the window around this frame (2).</summary>
        public static void ResponseTo(string url, int target)
        {
            HttpResponse res = HttpContext.Current.Response;
            res.Write(string.Format("<script type=\"text/javascript\">{0}.location.href='{1}';</script>", target == 2 ? "parent" : "window", ReplaceJs(url)));
            res.End();
        }

        /// <summary>Shows an alert and then goes to url.</summary>
        public static void MessBox(string msg, string url, HttpContext context)
        {
            context.Response.Clear();
            context.Response.Write(string.Format("<script type=\"text/javascript\">alert('{0}');location.href='{1}';</script>", ReplaceJs(msg), ReplaceJs(url)));
            context.Response.End();
        }

        /// <summary>The full URL of a page in the current page's folder.</summary>
        public static string GetHomeBaseUrl(string page)
        {
            return VirtualPathUtility.GetDirectory(HttpContext.Current.Request.Path) + page;
        }

        public static string GetIPAddress()
        {
            HttpRequest req = HttpContext.Current.Request;
            return req.ServerVariables["HTTP_X_FORWARDED_FOR"] ?? req.UserHostAddress;
        }

        public static bool CheckHttp(string url)
        {
            return url != null && Regex.IsMatch(url, "^https?://", RegexOptions.IgnoreCase);
        }

        /// <summary>The first n characters of s, with "..." when it was longer.</summary>
        public static string leftx(string s, int n)
        {
            s = s ?? "";
            return s.Length > n ? s.Substring(0, n) + "..." : s;
        }

        /// <summary>Escapes text for a quoted JavaScript string.</summary>
        public static string ReplaceJs(string s)
        {
            return (s ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"").Replace("\r", "").Replace("\n", "\\n");
        }

        /// <summary>The site settings, cached until SystemData is saved.</summary>
        public static SystemDataEntity GetSysSettingCache()
        {
            SystemDataEntity e = HttpRuntime.Cache["SystemData"] as SystemDataEntity;
            if (e == null)
            {
                e = new Content.SystemData().GetSystemDataEntity();
                HttpRuntime.Cache.Insert("SystemData", e);
            }
            return e;
        }
    }
}
