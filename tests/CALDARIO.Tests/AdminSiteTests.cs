/*
 * Exercises the admin side end to end on the shared running site: sign-in and sign-out, the return
 * to the page that asked for sign-in, and every menu link. It also covers buttons on head menus,
 * picture upload with its thumbnail, and the static files that the pages name. Each fact makes its
 * own Browser, so no session carries over from one fact to another.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace CALDARIO.Tests
{
    /// <summary>Admin sign-in, sign-out, upload, the ways between admin pages (menu, head-menu buttons, links) and the pictures and stylesheet the pages name, on the started site.</summary>
    [Collection("site")]
    public class AdminSiteTests
    {
        /// <summary>
        /// Kept from the collection's fixture, so that each fact can start a fresh Browser on the
        /// same site.
        /// </summary>
        private readonly Site site;
        public AdminSiteTests(Site site) { this.site = site; }

        [Fact]
        public void SignInNeedsTheCheckCodeAndPasswordAndOpensTheFrame()
        {
            Browser b = new Browser(site);
            // no check-code picture loaded, so the session holds no code: an empty code is refused
            Page form = b.Get("/Login/Login.aspx");
            // Posts the login form directly with an empty check code, which must bring back the
            // form itself.
            Page none = b.PostBack(form, new Dictionary<string, string> { { "AdminName", "admin" }, { "Password", "admin888" }, { "CheckCode", "" }, { "btSub", "登录" } });
            Assert.Equal(HttpStatusCode.OK, none.Status);
            // A page that still shows the AdminName field means the sign-in was refused.
            Assert.Contains("AdminName", none.Body);
            Assert.Contains("AdminName", b.SignInAdmin(rightCode: false).Body);
            Assert.Contains("AdminName", b.SignInAdmin("wrong").Body);
            // Before a good sign-in, an admin page ends on the login page, as the final URL shows.
            Assert.Contains("/Login/Login.aspx", b.Get("/Admin/Right.aspx").Url);
            // A good sign-in returns the frame page that names Menu.aspx. After it, the menu and
            // the right-hand page open with their own content.
            Assert.Contains("Menu.aspx", b.SignInAdmin().Body);
            Assert.Contains("SysSetting/AdminUser/AdminUser.aspx", b.Get("/Admin/Menu.aspx").Body);
            Assert.Contains("服务器名称", b.Get("/Admin/Right.aspx").Body);
        }

        [Fact]
        public void SignOutSendsTheAdminPagesBackToSignIn()
        {
            Browser b = new Browser(site);
            b.SignInAdmin();
            Assert.EndsWith("/Admin/Menu.aspx", b.Get("/Admin/Menu.aspx").Url);
            // Visiting checkout.aspx ends the admin session, so the same menu URL that opened
            // before now ends on the login page.
            b.Get("/Login/checkout.aspx");
            Assert.Contains("/Login/Login.aspx", b.Get("/Admin/Menu.aspx").Url);
        }

        [Fact]
        public void SignInFromAnAdminPageReturnsToIt()
        {
            // The final URL after sign-in must be the admin page that asked for it, not the frame
            // page.
            Assert.EndsWith("/Admin/SysSetting/Vote/VoteList.aspx", new Browser(site).SignInAdmin(from: "/Admin/SysSetting/Vote/VoteList.aspx").Url);
        }

        [Fact]
        public void EveryMenuEntryOpensAPageThatDoesItsJob()
        {
            Browser b = new Browser(site);
            b.SignInAdmin();
            string menu = b.Get("/Admin/Menu.aspx").Body;
            Assert.Contains("SysSetting/FriendLink/FriendLinksList.aspx", menu);
            // Follows every link aimed at the main frame. Each href is HTML-decoded so that &amp;
            // in a query string becomes &. A page passes only with status OK and no
            // class="message" in its body, and the failing href is the assert's message.
            foreach (Match m in Regex.Matches(menu, "href=\"([^\"]+)\" target=\"main\""))
            {
                Page p = b.Get("/Admin/" + WebUtility.HtmlDecode(m.Groups[1].Value));
                Assert.True(p.Status == HttpStatusCode.OK && !p.Body.Contains("class=\"message"), m.Groups[1].Value);
            }
        }

        [Fact]
        public void HeadMenuShowsLabelledButtonsWhereThePageCheckedNoRightOnLoad()
        {
            Browser b = new Browser(site);
            b.SignInAdmin();
            site.UseDb();
            // One row is inserted into each table, giving every page below an ID to open.
            int c = Db.Insert("insert into DownComment (DTitle) values ('问')"), p = Db.Insert("insert into EnProducts (EnProLongName) values ('Gadget')"), k = Db.Insert("insert into ProClass (ClassName) values ('椅')");
            Assert.Contains("?CMD=Edit&amp;CommId=" + c + "\">修改回复</a>", b.Get("/Admin/zh/Down/DownReply.aspx?CMD=List&CommId=" + c).Body);
            Assert.Contains("\">删除留言</a> <a href=\"?CMD=List&amp;CommId=" + c + "\"><img", b.Get("/Admin/zh/Down/DownReply.aspx?CMD=Edit&CommId=" + c).Body);
            Assert.Contains("?CMD=Edit&amp;EnProId=" + p + "\">修改产品</a>", b.Get("/Admin/en/Products/EnAdminProManager.aspx?CMD=List&EnProId=" + p).Body);
            Assert.Contains("ProClassID=" + k + "&#39;)\">删除</a>", b.Get("/Admin/zh/Products/AdminEditProClass.aspx?ProClassID=" + k).Body);
        }

        [Fact]
        public void VoteEditorAndEnglishDownloadLinkTheirOwnPages()
        {
            Browser b = new Browser(site);
            b.SignInAdmin();
            site.UseDb();
            int d = Db.Insert("insert into EnDowns (EnDName) values ('Tool')");
            Assert.Contains("href=\"?CMD=Edit&amp;DownId=" + d + "\"", b.Get("/Admin/en/Down/EnAmminDownManger.aspx?CMD=List&DownId=" + d).Body);
            Assert.Contains("href=\"/Admin/SysSetting/Vote/VoteList.aspx\"", b.PostAdmin("/Admin/SysSetting/Vote/VoteManger.aspx?CMD=Look", "Button1", "x").Body);
        }

        [Fact]
        public void UploadedPictureIsSavedWithItsThumbnail()
        {
            Browser b = new Browser(site);
            b.SignInAdmin();
            MemoryStream jpeg = new MemoryStream();
            // Draws a 120 by 90 JPEG in memory. The last assert expects its thumbnail to be 100
            // wide.
            using (Bitmap pic = new Bitmap(120, 90)) pic.Save(jpeg, ImageFormat.Jpeg);
            string page = b.PostFile(b.Get("/Admin/UploadPic.aspx"), new Dictionary<string, string> { { "UpPicBt", "上传" } }, "UpPic", "pic.jpg", jpeg.ToArray()).Body;
            // The page returns both saved paths in returnVal, joined by ||, with the thumbnail's
            // file name starting with s_. Both files are then fetched back from the site.
            Match paths = Regex.Match(page, "returnVal=\"(UploadFiles/ProImage/[^|\"]+)\\|\\|(UploadFiles/ProImage/s_[^\"]+)\"");
            Assert.True(paths.Success, page);
            Assert.NotEmpty(b.Bytes("/" + paths.Groups[1].Value));
            using (Bitmap small = new Bitmap(new MemoryStream(b.Bytes("/" + paths.Groups[2].Value))))
                Assert.Equal(100, small.Width);
        }

        [Fact]
        public void ThePicturesAndTheStylesheetThePagesNameAreServed()
        {
            Browser b = new Browser(site);
            b.SignInAdmin();
            foreach (string f in "Images/icon-viewpic.gif Images/QQ/1_online.gif Images/QQ/1_offline.gif Images/QQ/msn.gif Admin/Style/Css.css Admin/images/ok.gif Admin/images/wrong.gif Admin/images/back.gif Admin/images/sort_asc.gif Admin/images/sort_desc.gif Admin/images/t.gif Admin/images/openfolder.gif Admin/images/file.gif".Split(' '))
            {
                Page p = b.Get("/" + f);
                // Path and status are joined into one string, so a failure shows which file broke
                // and how. A redirect also fails, because the final URL's path must equal the
                // requested one.
                Assert.Equal("/" + f + " OK", new System.Uri(p.Url).AbsolutePath + " " + p.Status);
            }
        }
    }
}
