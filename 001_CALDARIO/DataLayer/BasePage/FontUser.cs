using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DataLayer.Components;

namespace DataLayer.BasePage
{
    /// <summary>What UserPage and UserAscx share: the signed-in front user and the page head.</summary>
    internal static class FontUser
    {
        public static bool IsFontUser()
        {
            return HttpContext.Current.User.IsInRole("FontUser");
        }

        /// <summary>The signed-in front user's row, or an empty entity (ID 0).</summary>
        public static UsersEntity Ue()
        {
            return IsFontUser() ? new Content.users().GetUsersEntityByName(HttpContext.Current.User.Identity.Name) : new UsersEntity();
        }

        /// <summary>Titles the page after the site (Chinese or English title) and sets its keywords and description.</summary>
        public static void SetTitle(Page page, string title, string key, string descp, int language)
        {
            SystemDataEntity sd = Common.GetSysSettingCache();
            string site = language == (int)Language.En ? sd.EnWSTitle : sd.WSTitle;
            page.Title = string.IsNullOrEmpty(title) ? site : title + " - " + site;
            if (page.Header == null) return;
            AddMeta(page, "keywords", key);
            AddMeta(page, "description", descp);
        }

        private static void AddMeta(Page page, string name, string content)
        {
            if (string.IsNullOrEmpty(content)) return;
            HtmlMeta meta = new HtmlMeta();
            meta.Name = name;
            meta.Content = content;
            page.Header.Controls.Add(meta);
        }

        /// <summary>
        /// Stops with a message unless the item's roles (",0,2," style; 0 is everybody) let the
        /// visitor see it. No roles lets everybody see it.
        /// </summary>
        public static void CheckUserLook(string roles)
        {
            if (string.IsNullOrEmpty(roles) || roles.Trim(',').Length == 0 || roles.Contains(",0,")) return;
            if (IsFontUser() && roles.Contains("," + Ue().RoleId + ",")) return;
            Common.MessBox("对不起,您没有浏览此内容的权限!", "javascript:history.back();", HttpContext.Current);
        }
    }

    /// <summary>The base of the front pages.</summary>
    public class UserPage : Page
    {
        public bool IsFontUser() { return FontUser.IsFontUser(); }
        public UsersEntity Ue { get { return FontUser.Ue(); } }
        public void SetTitle(string title, string key, string descp, int language) { FontUser.SetTitle(this, title, key, descp, language); }
        public void CheckUserLook(string roles) { FontUser.CheckUserLook(roles); }

        /// <summary>The home page's advertisement block: none is configured.</summary>
        public string addindexad() { return ""; }

        /// <summary>The advertisement blocks of the news, product and download pages: none is configured.</summary>
        public string addnewad() { return ""; }
        public string addproad() { return ""; }
        public string adddownad() { return ""; }
    }

    /// <summary>The base of the front user controls.</summary>
    public class UserAscx : UserControl
    {
        public bool IsFontUser() { return FontUser.IsFontUser(); }
        public UsersEntity Ue { get { return FontUser.Ue(); } }
        public void SetTitle(string title, string key, string descp, int language) { FontUser.SetTitle(Page, title, key, descp, language); }
        public void CheckUserLook(string roles) { FontUser.CheckUserLook(roles); }
    }
}
