/*
 * Puts rows into the Chinese front's database and browses its public pages as a visitor. The facts
 * cover paging lists, details that render and count views, posted comments, search, voting, RSS
 * and the scripts the pages load. Class makes a top-level class with its path, and PageSize reads
 * a list's per-page count from SystemData. PageTwo follows a list's pager to page 2. Each list
 * fact inserts one row more than the page size, ordered so that the last row inserted is alone on
 * page 2 and absent from page 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using DataLayer;
using DataLayer.Components;
using Xunit;

namespace CALDARIO.Tests
{
    /// <summary>The Chinese front's browsing pages on the started site, with rows put in its database.</summary>
    [Collection("site")]
    public class ChineseFrontTests
    {
        /// <summary>
        /// A new Browser that is never signed in, so every page is seen as a visitor sees it.
        /// </summary>
        private readonly Browser b;

        /// <summary>
        /// UseDb runs before any fact inserts rows or reads them back.
        /// </summary>
        public ChineseFrontTests(Site site)
        {
            site.UseDb();
            b = new Browser(site);
        }

        /// <summary>A top class of a class tree, its path made from its ID.</summary>
        private static int Class(string table, string name)
        {
            // The path has the form ,<id>, (for example ,12,) and needs the ID from the insert,
            // which is why a second statement writes it.
            int id = Db.Insert("insert into " + table + " (ClassName) values (@p0)", name);
            DbHelper.Execute("update " + table + " set ClassPath=@p0 where ID=@p1", "," + id + ",", id);
            return id;
        }

        private static int PageSize(string column)
        {
            // column names one of SystemData's per-page counts, such as FontNewsNum, FontProsNum,
            // FontDownsNum or FontOthersNum.
            return Convert.ToInt32(DbHelper.Scalar("select " + column + " from SystemData"));
        }

        /// <summary>Page 2 of a list, through its pager's postback link.</summary>
        private Page PageTwo(Page list, string pager)
        {
            // The pager renders its page links as __doPostBack calls. The regex takes the first
            // event target whose name ends in the pager's name. Posting that target back with
            // argument "2" asks for page 2, as clicking the link would.
            string target = Regex.Match(list.Body, "__doPostBack\\('([^']*" + pager + ")'").Groups[1].Value;
            return b.PostBack(list, new Dictionary<string, string> { { "__EVENTTARGET", target }, { "__EVENTARGUMENT", "2" } });
        }

        [Fact]
        public void HomePageShowsTheSiteHeadAndEveryModulesItems()
        {
            // The site title, keywords and description are read from the database, so the head
            // checks match whatever values the seed holds.
            SystemDataEntity sd = new DataLayer.Content.SystemData().GetSystemDataEntity();
            object first = DbHelper.Scalar("select min(ID) from NewClass where ClassParentId=0");
            // min(ID) over the top-level classes yields DBNull when there are none, and only then
            // is a class made.
            int cls = first is DBNull ? Class("NewClass", "首页新闻类") : Convert.ToInt32(first);
            Db.Insert("insert into News (Title, ClassId, ClassPath) select '首页新闻', ID, ClassPath from NewClass where ID=@p0", cls);
            // The expected title is read back as the first news under the class's path, rather
            // than assumed to be the row just added.
            string news = (string)DbHelper.Scalar("select Title from News where ClassPath like (select ClassPath from NewClass where ID=@p0)||'%' order by ID limit 1", cls);
            Class("ProClass", "首页产品类");
            int pro = Db.Insert("insert into Products (ProShortName, ProIsNew, ProIsUp, ProSortOrder) values ('首页产品', 1, 1, 1000)");
            Db.Insert("insert into Abouts (Title, AOrder) values ('首页关于', -1000)");
            Db.Insert("insert into Affiche (AContent, AboutUs) values ('首页公告', '首页简介')");
            Db.Insert("insert into FlashPic (PicUrl) values ('home-flash.jpg')");
            Db.Insert("insert into FriendLinks (Title, Url) values ('首页友链', 'http://link/')");
            Db.Insert("insert into MenuClass (Title, Url) values ('首页菜单', 'About.aspx')");
            Db.Insert("insert into QQContact (Num, AsName) values ('10001', '首页客服')");
            int vote = Db.Insert("insert into VoteClass (VoteTitle, VState) values ('首页调查', 1)");
            Db.Insert("insert into Vote (ClassId, Question) values (@p0, '首页选项')", vote);

            // Index.aspx must end on Default.aspx.
            Assert.EndsWith("/Default.aspx", b.Get("/Index.aspx").Url);
            string home = b.Get("/Default.aspx").Body;
            Assert.Contains("<title>" + sd.WSTitle + "</title>", home);
            Assert.Contains("<meta name=\"keywords\" content=\"" + sd.GcKey + "\">", home);
            Assert.Contains("<meta name=\"description\" content=\"" + sd.GcDescp + "\">", home);
            foreach (string item in new[] { news, "首页产品类", "ProDetail.aspx?ProId=" + pro + "\"", "首页关于", "首页公告", "首页简介",
                "home-flash.jpg", "首页友链", "首页菜单", "首页客服", "首页调查", "首页选项", "seachmod$keyword", "UserLogin.aspx", "网站技术架构" })
                Assert.Contains(item, home);
        }

        [Fact]
        public void NewsListPagesByClassKeepingTheLogoAndTheDetailShowsTheNews()
        {
            // A logo is set so that the page reached through the pager postback can be checked for
            // it.
            DbHelper.Execute("update SystemData set LogoUrl='logo.gif'");
            int cls = Class("NewClass", "分页新闻类");
            int size = PageSize("FontNewsNum"), id = 0;
            // i runs from 0 to size, which makes size + 1 rows. For example, with FontNewsNum 10
            // the rows 新闻-0- to 新闻-10- are added, and 新闻-10- must land on page 2. The trailing
            // dash keeps 新闻-1- from matching inside 新闻-10-. id ends as the last row's ID.
            for (int i = 0; i <= size; i++)
                id = Db.Insert("insert into News (Title, ClassId, ClassPath, NewContent, NewRcount) values (@p0, @p1, @p2, '新闻正文', 4)", "新闻-" + i + "-", cls, "," + cls + ",");
            Page list = b.Get("/NewIndex.aspx?NewClassId=" + cls);
            Assert.Contains("分页新闻类", list.Body);
            // the side modules list the newest news of every class: only the class's list counts
            Assert.DoesNotContain("新闻-" + size + "-", list.Body.Substring(list.Body.IndexOf("class=\"newlist\"")));
            string two = PageTwo(list, "newlistpager").Body;
            Assert.Contains("新闻-" + size + "-", two);
            Assert.Contains("<img src=\"logo.gif\"", two);
            string detail = b.Get("/NewDetails.aspx?NewId=" + id).Body;
            Assert.Contains("<h1>新闻-" + size + "-</h1>", detail);
            Assert.Contains("新闻正文", detail);
            // NewRcount started at 4, and one detail view makes it 5. The driver returns the
            // integer as a long, hence 5L.
            Assert.Equal(5L, DbHelper.Scalar("select NewRcount from News where ID=@p0", id));
        }

        [Fact]
        public void ProductListPagesByClassAndTheDetailShowsTheProductAndItsPriceInYuan()
        {
            int cls = Class("ProClass", "分页产品类");
            int size = PageSize("FontProsNum"), id = 0;
            for (int i = 0; i <= size; i++)
                id = Db.Insert("insert into Products (ProLongName, ProShortName, ProClassId, ProClassPath, ProSortOrder, ProContent, ProPrice) values (@p0, @p0, @p1, @p2, @p3, '产品介绍', 12.5)", "产品-" + i + "-", cls, "," + cls + ",", -i);
            Page list = b.Get("/ProList.aspx?ProClassId=" + cls);
            Assert.Contains("产品-0-", list.Body);
            Assert.DoesNotContain("产品-" + size + "-", list.Body);
            Assert.Contains("产品-" + size + "-", PageTwo(list, "prolistpager").Body);
            string detail = b.Get("/ProDetail.aspx?ProId=" + id).Body;
            Assert.Contains("<h1>产品-" + size + "-</h1>", detail);
            Assert.Contains("产品介绍", detail);
            // The price 12.5 is shown with two decimals after the currency sign.
            Assert.Contains("市场价: ￥12.50", detail);
        }

        [Fact]
        public void DownloadListPagesAndTheDetailCountsAHitOnTheSameRow()
        {
            int cls = Class("DownClass", "分页下载类");
            int size = PageSize("FontDownsNum"), id = 0;
            // Each row's AddDate is one day earlier than the previous row's, so the last row is
            // the oldest. The asserts expect it alone on page 2.
            for (int i = 0; i <= size; i++)
                id = Db.Insert("insert into Downs (DName, DClassID, DClassPath, AddDate, DContent) values (@p0, @p1, @p2, @p3, '下载说明')", "下载-" + i + "-", cls, "," + cls + ",", new DateTime(2020, 1, 1).AddDays(-i));
            Page list = b.Get("/DownIndex.aspx?DownClassId=" + cls);
            Assert.DoesNotContain("下载-" + size + "-", list.Body);
            Assert.Contains("下载-" + size + "-", PageTwo(list, "downlistpager").Body);
            string detail = b.Get("/DownDetail.aspx?DId=" + id).Body;
            Assert.Contains("<h1>下载-" + size + "-</h1>", detail);
            Assert.Contains("下载说明", detail);
            // One detail view leaves Hits at 1. The class still holds size + 1 rows, so the hit
            // updated the same row instead of adding one.
            Assert.Equal(1L, DbHelper.Scalar("select Hits from Downs where ID=@p0", id));
            Assert.Equal((long)size + 1, DbHelper.Scalar("select count(*) from Downs where DClassID=@p0", cls));
        }

        [Fact]
        public void OtherInformationListPagesAndTheDetailShowsIt()
        {
            int cls = Class("OtherClass", "分页其他类");
            int size = PageSize("FontOthersNum"), id = 0;
            for (int i = 0; i <= size; i++)
                id = Db.Insert("insert into OtherInfo (OtherTitle, OtherClassId, OtherClassPath, OtherContent) values (@p0, @p1, @p2, '其他内容')", "其他-" + i + "-", cls, "," + cls + ",");
            Page list = b.Get("/OtherIndex.aspx?OtherClassId=" + cls);
            Assert.DoesNotContain("其他-" + size + "-", list.Body);
            Assert.Contains("其他-" + size + "-", PageTwo(list, "otherlistpager").Body);
            string detail = b.Get("/OtherDetail.aspx?OId=" + id).Body;
            Assert.Contains("<h1>其他-" + size + "-</h1>", detail);
            Assert.Contains("其他内容", detail);
        }

        [Fact]
        public void AboutShowsTheChosenPageOrTheFirstInOrder()
        {
            // The lowest AOrder, -2000, makes this page the one About.aspx shows when no AboutId
            // is given.
            Db.Insert("insert into Abouts (Title, AContent, AOrder) values ('关于首位', '首位内容', -2000)");
            int id = Db.Insert("insert into Abouts (Title, AContent, AOrder) values ('关于其次', '其次内容', 0)");
            Assert.Contains("<h1>关于首位</h1>", b.Get("/About.aspx").Body);
            string page = b.Get("/About.aspx?AboutId=" + id).Body;
            Assert.Contains("<h1>关于其次</h1>", page);
            Assert.Contains("其次内容", page);
        }

        [Fact]
        public void SiteCommentPostsAndAppears()
        {
            Page form = b.Get("/Comment.aspx");
            // Prefix of the form's control names inside the master page's content area. Each field
            // below is posted under it.
            string m = "ctl00$PageRight$commentmod$";
            Page posted = b.PostBack(form, new Dictionary<string, string> { { m + "PTitle_Input", "网站留言题" }, { m + "PUserName_Input", "访客" },
                { m + "PEmail_Input", "v@example.cn" }, { m + "PContent_Input", "网站留言内容" }, { m + "btSub", "提交" } });
            Assert.Contains("提交成功", posted.Body);
            Assert.Contains("网站留言内容", b.Get("/Comment.aspx").Body);
        }

        [Fact]
        public void ProductCommentRefusesAnEmptyOneAndShowsAPostedOneOnItsProductOnly()
        {
            int id = Db.Insert("insert into Products (ProLongName) values ('评论产品')"), other = Db.Insert("insert into Products (ProLongName) values ('别的产品')");
            // A comment stored with PLanguang 0 on the same product must not appear on this page.
            Db.Insert("insert into ProComment (ProId, PLanguang, PContent) values (@p0, 0, '英文产品的评论')", id);
            Page form = b.Get("/ProDetail.aspx?ProId=" + id);
            // The first post sends only the button, so the empty title must be refused.
            Dictionary<string, string> fields = new Dictionary<string, string> { { "ctl00$PageRight$prodetailmod$procommentmod$btSub", "提交" } };
            Assert.Contains("主题 不能为空!", b.PostBack(form, fields).Body);
            // The fields are added to the same dictionary before the second post. They are posted
            // under their bare names, while the button keeps its full name.
            fields["PTitle_Input"] = "产品评论题"; fields["PUserName_Input"] = "买家";
            fields["PEmail_Input"] = "buyer@example.cn"; fields["PContent_Input"] = "产品评论内容";
            Assert.Contains("提交成功", b.PostBack(form, fields).Body);
            string page = b.Get("/ProDetail.aspx?ProId=" + id).Body;
            Assert.Contains("产品评论内容", page);
            Assert.DoesNotContain("英文产品的评论", page);
            Assert.DoesNotContain("产品评论内容", b.Get("/ProDetail.aspx?ProId=" + other).Body);
        }

        [Fact]
        public void SearchFindsNewsByAKeywordWithAPlus()
        {
            // The plus signs in C++ must survive the trip to the result page and into the search.
            // The other news must stay out of the result.
            Db.Insert("insert into News (Title) values ('搜索C++新闻')");
            Db.Insert("insert into News (Title) values ('别的新闻')");
            Page result = b.PostBack(b.Get("/Default.aspx"), new Dictionary<string, string> { { "seachmod$seachtype", "rdseachtype2" },
                { "seachmod$keyword", "C++" }, { "seachmod$bton", "搜索" } });
            // The search posts back from the home page and ends on SeachResult.aspx, with
            // seachtype=2 in the query string for news.
            Assert.Contains("/SeachResult.aspx?seachtype=2", result.Url);
            Assert.Contains("搜索C++新闻", result.Body);
            Assert.DoesNotContain("别的新闻", result.Body);
        }

        [Fact]
        public void VoteCountsTheChosenAnswer()
        {
            int vote = Db.Insert("insert into VoteClass (VoteTitle, VState) values ('投票调查', 1)");
            // Count is bracketed in the SQL because it is also a keyword. The answer starts at 2,
            // and one vote must make it 3.
            int answer = Db.Insert("insert into Vote (ClassId, Question, [Count]) values (@p0, '投票选项', 2)", vote);
            Page result = b.PostBack(b.Get("/Default.aspx"), new Dictionary<string, string> { { "radvote", answer.ToString() }, { "VoteMod$imgvotebt", "投票" } });
            Assert.EndsWith("/Vote.aspx", result.Url);
            Assert.Contains("投票调查", result.Body);
            Assert.Equal(3L, DbHelper.Scalar("select [Count] from Vote where ID=@p0", answer));
        }

        [Fact]
        public void RssListsTheNews()
        {
            // An AddDate far in the future puts this news ahead of every other news, so it appears
            // in the feed.
            int id = Db.Insert("insert into News (Title, AddDate) values ('订阅新闻', '2999-01-01 00:00:00')");
            string rss = b.Get("/Rss.aspx").Body;
            Assert.StartsWith("<?xml", rss);
            Assert.Contains("<title>订阅新闻</title>", rss);
            Assert.Contains("/NewDetails.aspx?NewId=" + id + "</link>", rss);
        }

        /// <summary>
        /// The class trees' scripts (jQuery and its treeview plugin, from npm) load on both fronts' home
        /// pages and master pages, the slides' player on the home pages, and the site serves each.
        /// </summary>
        [Fact]
        public void PagesLoadTheTreeAndSlideScriptsThatTheSiteServes()
        {
            // The tree files that every page below must name. The home pages must also name
            // js/slides.js.
            string[] tree = { "js/jquery.treeview.css", "js/jquery.min.js", "js/jquery.treeview.js", "js/jquery.treeview.edit.js" };
            foreach (string page in new[] { "/Default.aspx", "/EnDefault.aspx", "/ProList.aspx", "/EnProList.aspx" })
            {
                string body = b.Get(page).Body;
                // Each file name is matched inside double quotes, so only a full attribute value
                // counts.
                foreach (string f in page.Contains("Default") ? tree.Concat(new[] { "js/slides.js" }) : tree)
                    Assert.Contains("\"" + f + "\"", body);
            }
            // Besides every file the pages name, the site must also serve the treeview's default
            // image.
            foreach (string f in tree.Concat(new[] { "js/slides.js", "js/images/treeview-default.gif" }))
                Assert.Equal(HttpStatusCode.OK, b.Get("/" + f).Status);
        }
    }
}
