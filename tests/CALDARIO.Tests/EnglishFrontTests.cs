/*
 * Checks the English front's list, detail, home, comment, search, vote and RSS pages. It inserts
 * rows straight into the En tables and the shared ProComment and Vote tables, then searches the
 * returned HTML or XML for them. Class rows carry a path of the form ,ID,, so a class is inserted
 * first and its path set from the new ID. NewsClass reuses the lowest-ID news class when one
 * exists, and News links an item to a class by copying that class's path.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DataLayer;
using Xunit;

namespace CALDARIO.Tests
{
    /// <summary>The English front's browsing pages on the started site, with English rows put in its database.</summary>
    [Collection("site")]
    public class EnglishFrontTests
    {
        private readonly Site site;
        private readonly Browser b;

        public EnglishFrontTests(Site site)
        {
            this.site = site;
            b = new Browser(site);
            site.UseDb();
        }

        /// <summary>The first news class (the home page shows the first few), made when there is none.</summary>
        private static int NewsClass()
        {
            // Ordering by ID with limit 1 gives the lowest ID, or null when the table is empty.
            object id = DbHelper.Scalar("select ID from EnNewClass order by ID limit 1");
            if (id != null) return Convert.ToInt32(id);
            int c = Db.Insert("insert into EnNewClass (EnClassName) values ('Company News')");
            // The path can be built only once the insert has given the ID, so ID 7 gets ,7,; ||
            // joins strings in this SQL.
            DbHelper.Execute("update EnNewClass set EnClassPath=',' || ID || ',' where ID=@p0", c);
            return c;
        }

        private static int News(int classId, string title)
        {
            // @p0 is used twice, so the content is the title followed by " body", as in Listed
            // News body. The class path is copied from the class row by a subquery, and EnRoleId
            // is left empty.
            return Db.Insert("insert into EnNews (EnTitle, EnNewContent, EnClassId, EnClassPath, EnRoleId) values (@p0, @p0 || ' body', @p1, (select EnClassPath from EnNewClass where ID=@p1), '')", title, classId);
        }

        [Fact]
        public void HomePageShowsItsModules()
        {
            News(NewsClass(), "Home News Item");
            Db.Insert("insert into EnProducts (EnProShortName, EnProIsNew, EnProIsUp) values ('Home Widget', 1, 1)");
            Db.Insert("insert into EnAffiche (EnContent, EnAboutUs) values ('Home Notice', 'Home Intro')");
            Db.Insert("insert into EnAbouts (EnTitle) values ('Home About')");
            string home = b.Get("/EnDefault.aspx").Body;
            // Company Website is not inserted by the test; it is expected to come from the page's
            // own text.
            foreach (string s in new[] { "Home News Item", "Home Widget", "Home Notice", "Home Intro", "Home About", "Company Website" })
                Assert.Contains(s, home);
        }

        [Fact]
        public void NewsListAndDetailShowTheItem()
        {
            int c = NewsClass(), n = News(c, "Listed News");
            // The list must hold a link to the item's detail page whose text begins with the
            // title.
            Assert.Contains("EnNewDetails.aspx?NewId=" + n + "\">Listed News", b.Get("/EnNewIndex.aspx?NewClassId=" + c).Body);
            string detail = b.Get("/EnNewDetails.aspx?NewId=" + n).Body;
            Assert.Contains("Listed News body", detail);
            // The class name is read from the database because NewsClass may reuse an existing
            // class; the detail page must show it at the end of a link.
            Assert.Contains(DbHelper.Scalar("select EnClassName from EnNewClass where ID=@p0", c) + "</a>", detail);
        }

        [Fact]
        public void ProductListAndDetailShowTheItem()
        {
            int c = Db.Insert("insert into EnProClass (EnClassName, EnClassPath) values ('Gadgets', '')");
            DbHelper.Execute("update EnProClass set EnClassPath=',' || ID || ',' where ID=@p0", c);
            // Here the product's class path is built inline from the class ID instead of being
            // read back, giving the same ,ID, form.
            int p = Db.Insert("insert into EnProducts (EnProLongName, EnProShortName, EnProClassId, EnProClassPath, EnProContent, EnProRole) values ('Red Gadget Long', 'Red Gadget', @p0, ',' || @p0 || ',', 'gadget body', '')", c);
            Assert.Contains("EnProDetail.aspx?ProId=" + p + "\">", b.Get("/EnProList.aspx?ProClassId=" + c).Body);
            // The product index is also expected to list this product.
            Assert.Contains("Red Gadget", b.Get("/EnProIndex.aspx").Body);
            string detail = b.Get("/EnProDetail.aspx?ProId=" + p).Body;
            Assert.Contains("Red Gadget Long", detail);
            Assert.Contains("gadget body", detail);
        }

        [Fact]
        public void DownloadListAndDetailShowTheItem()
        {
            int d = Db.Insert("insert into EnDowns (EnDName, EnDContent, EnDownloadUrl) values ('Setup Guide', 'guide text', 'files/guide.pdf')");
            Assert.Contains("EnDownDetail.aspx?DId=" + d + "\">Setup Guide", b.Get("/EnDownIndex.aspx").Body);
            string detail = b.Get("/EnDownDetail.aspx?DId=" + d).Body;
            Assert.Contains("guide text", detail);
            Assert.Contains("files/guide.pdf", detail);
        }

        [Fact]
        public void OtherInformationListAndDetailShowTheItem()
        {
            int c = Db.Insert("insert into EnOtherClass (EnClassName, EnClassPath) values ('Careers', '')");
            DbHelper.Execute("update EnOtherClass set EnClassPath=',' || ID || ',' where ID=@p0", c);
            int o = Db.Insert("insert into EnOtherInfo (EnOtherClassId, EnOtherClassPath, EnOtherTitle, EnOtherContent) values (@p0, ',' || @p0 || ',', 'Tester Wanted', 'apply here')", c);
            Assert.Contains("EnOtherDetail.aspx?OId=" + o + "\">Tester Wanted", b.Get("/EnOtherIndex.aspx?OtherClassId=" + c).Body);
            string detail = b.Get("/EnOtherDetail.aspx?OId=" + o).Body;
            Assert.Contains("apply here", detail);
            Assert.Contains("Careers</a>", detail);
        }

        [Fact]
        public void AboutPageListsAndShowsTheItem()
        {
            int a = Db.Insert("insert into EnAbouts (EnTitle, EnContent) values ('Our History', 'founded long ago')");
            string page = b.Get("/EnAbout.aspx?AboutId=" + a).Body;
            // The same page must both list the about items as links and show the chosen item's
            // content.
            Assert.Contains("EnAbout.aspx?AboutId=" + a + "\">Our History", page);
            Assert.Contains("founded long ago", page);
        }

        [Fact]
        public void GuestbookCommentPosts()
        {
            // The guestbook form's controls are posted under this container prefix.
            string f = "ctl00$PageRight$commentmod$";
            b.PostBack(b.Get("/EnComment.aspx"), new Dictionary<string, string> { { f + "PTitle_Input", "Hello" }, { f + "PUserName_Input", "Ann" },
                { f + "PEmail_Input", "ann@site.example" }, { f + "PContent_Input", "Guestbook words" }, { f + "btSub", "Submit" } });
            Assert.Contains("Guestbook words", b.Get("/EnComment.aspx").Body);
        }

        [Fact]
        public void ProductCommentPostsOnItsProductOnlyAndAnEmptyOneIsRefused()
        {
            int p = Db.Insert("insert into EnProducts (EnProLongName, EnProRole) values ('Commented Gadget', '')"), other = Db.Insert("insert into EnProducts (EnProLongName, EnProRole) values ('Other Gadget', '')");
            // The comment fields are posted under their bare names and only the button under its
            // full name. The empty title is the case that must be refused.
            Dictionary<string, string> f = new Dictionary<string, string> { { "PTitle_Input", "" }, { "PUserName_Input", "Bob" }, { "PEmail_Input", "bob@site.example" },
                { "PContent_Input", "Fine gadget" }, { "ctl00$PageRight$prodetailmod$procommentmod$btSub", "Submit" } };
            Assert.Contains("不能为空", b.PostBack(b.Get("/EnProDetail.aspx?ProId=" + p), f).Body);
            // A refused post must leave no ProComment row for the product.
            Assert.Equal(0L, DbHelper.Scalar("select count(*) from ProComment where ProId=@p0", p));
            f["PTitle_Input"] = "Praise";
            // With a title, the response must hold the product's detail address, and the comment
            // must be stored against this product alone.
            Assert.Contains("EnProDetail.aspx?ProId=" + p, b.PostBack(b.Get("/EnProDetail.aspx?ProId=" + p), f).Body);
            Assert.Equal("Fine gadget", DbHelper.Scalar("select PContent from ProComment where ProId=@p0", p));
            Assert.Contains("Fine gadget", b.Get("/EnProDetail.aspx?ProId=" + p).Body);
            Assert.DoesNotContain("Fine gadget", b.Get("/EnProDetail.aspx?ProId=" + other).Body);
            // A comment with PLanguang 1 on the same product must not appear on the English page,
            // so the page is expected to select comments by language.
            Db.Insert("insert into ProComment (ProId, PLanguang, PContent) values (@p0, 1, '中文产品的评论')", p);
            Assert.DoesNotContain("中文产品的评论", b.Get("/EnProDetail.aspx?ProId=" + p).Body);
        }

        [Fact]
        public void SearchFindsTheNewsByAKeywordWithAPlus()
        {
            int n = News(NewsClass(), "Findable Zebra++");
            // The home page's search form posts the news search type and a keyword ending in two
            // plus signs.
            Page result = b.PostBack(b.Get("/EnDefault.aspx"), new Dictionary<string, string> { { "seachmod$seachtype", "rdseachtype2" }, { "seachmod$keyword", "Zebra++" }, { "seachmod$bton", "Search" } });
            // The result address must carry each + encoded as %2b, so it is not read back as a
            // space. The page must link the news item by its full title.
            Assert.Contains("EnSeachResult.aspx?seachtype=2&key=Zebra%2b%2b", result.Url);
            Assert.Contains("EnNewDetails.aspx?NewId=" + n + "\">Findable Zebra++", result.Body);
        }

        [Fact]
        public void VoteCountsTheChosenAnswer()
        {
            // The vote is inserted with VState 1 and VLanguage 0, the values under which the test
            // expects the English home page to offer it.
            int v = Db.Insert("insert into VoteClass (VoteTitle, VoteType, VLanguage, VState) values ('Best colour?', 1, 0, 1)");
            int red = Db.Insert("insert into Vote (ClassId, Question) values (@p0, 'Red')", v);
            Db.Insert("insert into Vote (ClassId, Question) values (@p0, 'Blue')", v);
            // radvote carries the chosen answer's Vote ID. Voting must lead to /EnVote.aspx and
            // leave that answer's Count at 1.
            Page result = b.PostBack(b.Get("/EnDefault.aspx"), new Dictionary<string, string> { { "radvote", red.ToString() }, { "votemod$imgvotebt", "Vote" } });
            Assert.EndsWith("/EnVote.aspx", result.Url);
            Assert.Contains("Best colour?", result.Body);
            Assert.Equal(1L, DbHelper.Scalar("select [Count] from Vote where ID=@p0", red));
        }

        [Fact]
        public void RssFeedListsTheNews()
        {
            int n = News(NewsClass(), "Feed Item");
            // The feed must parse as XML, and one item must carry the exact title with a link
            // ending in the detail address.
            XElement rss = XElement.Parse(b.Get("/EnRss.aspx").Body);
            Assert.Contains(rss.Descendants("item"), i => (string)i.Element("title") == "Feed Item" && ((string)i.Element("link")).EndsWith("/EnNewDetails.aspx?NewId=" + n));
        }
    }
}
