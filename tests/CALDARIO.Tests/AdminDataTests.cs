/*
 * Two test classes run without the started site. AdminDataTests builds a fresh Db for each test
 * and disposes it afterwards, checking admin login with the lock flag and CheckCurrentRole against
 * a hand-made HttpContext. AspNetPagerTests raises a pager postback event and renders the pager
 * directly.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Web;
using System.Web.UI;
using DataLayer;
using DataLayer.Components;
using DataLayer.WebControls;
using Xunit;

namespace CALDARIO.Tests
{
    /// <summary>The admin data and rights on a fresh database made from schema.sql.</summary>
    public class AdminDataTests : IDisposable
    {
        /// <summary>
        /// xUnit makes one instance per test, so every test gets its own database, and Dispose
        /// removes it.
        /// </summary>
        private readonly Db db = new Db();

        public void Dispose() { db.Dispose(); }

        [Fact]
        public void AdminLoginNeedsRightPasswordAndNoLock()
        {
            DataLayer.Content.Admin ad = new DataLayer.Content.Admin();
            Assert.True(ad.CheckAdminLogin("admin", "admin888"));
            Assert.False(ad.CheckAdminLogin("admin", "admin889"));
            // Once the lock flag is set, login fails even with the right password.
            DbHelper.Execute("update Admin set IsLock=1 where UserName='admin'");
            Assert.False(ad.CheckAdminLogin("admin", "admin888"));
        }

        [Fact]
        public void CheckCurrentRoleRefusesARightTheRoleLacks()
        {
            // After PValue for this page code is set to 2, Browse passes and Delete is refused.
            DbHelper.Execute("update AdminPremission set PValue=2 where PageCode='LJ0024'");
            AdminBasePage page = new AdminBasePage();
            StringWriter output = new StringWriter();
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(output));
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity("admin"), new[] { "Admin" });
            try
            {
                page.CheckCurrentRole("LJ0024", PopedomType.Browse);
                Assert.Equal("", output.ToString());
                page.CheckCurrentRole("LJ0024", PopedomType.Delete);
                Assert.Contains("权限不足", output.ToString());
            }
            finally
            {
                // HttpContext.Current is static, so it is cleared to keep it from leaking into
                // other tests.
                HttpContext.Current = null;
            }
        }
    }

    public class AspNetPagerTests
    {
        [Fact]
        public void PageLinkSetsThePageAndRaisesPageChanged()
        {
            AspNetPager pager = new AspNetPager { ID = "pager", Page = new System.Web.UI.Page(), RecordCount = 25, PageSize = 10 };
            int changedTo = 0;
            pager.PageChanged += (s, e) => changedTo = pager.CurrentPageIndex;
            // Raising the event with "3" moves the pager to page 3 before PageChanged fires, so
            // the handler reads 3.
            pager.RaisePostBackEvent("3");
            Assert.Equal(3, changedTo);
            StringWriter html = new StringWriter();
            pager.RenderControl(new HtmlTextWriter(html));
            // With 25 records at 10 a page there are 3 pages. A link to page 2 is written, and
            // none to page 4.
            Assert.Contains("第3/3页", html.ToString());
            Assert.Contains("'2')", html.ToString());
            Assert.DoesNotContain("'4')", html.ToString());
        }
    }
}
