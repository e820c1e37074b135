/*
 * Drives the Chinese admin pages of the started site with a browser signed in as the seed admin.
 * Each test posts forms through Post and checks the page text. It reads rows back through Id,
 * which returns 0 when no row is found. The cases cover class trees (add child, rename, reorder,
 * delete), item add, edit, search, front display and delete, dates, encoded output, comment
 * replies and order state changes.
 */
using System;
using System.Collections.Generic;
using DataLayer;
using Xunit;

namespace CALDARIO.Tests
{
    /// <summary>The admin's Chinese content pages (Admin/zh) on the started site, signed in as the seed admin.</summary>
    [Collection("site")]
    public class AdminChineseTests
    {
        private readonly Browser b;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test signs in afresh. UseDb points
        /// DbHelper at the database the site uses, so the SQL below sees the pages' writes.
        /// </summary>
        public AdminChineseTests(Site site)
        {
            b = new Browser(site);
            b.SignInAdmin();
            site.UseDb();
        }

        /// <summary>Opens the page and posts its form back (Browser.PostAdmin).</summary>
        private string Post(string url, params string[] kv)
        {
            // The url is relative to /Admin/zh/, and kv holds alternating field names and values.
            return b.PostAdmin("/Admin/zh/" + url, kv).Body;
        }

        private static int Id(string sql, params object[] args)
        {
            // A null scalar becomes 0, so an assert against 0 means the row is gone.
            return Convert.ToInt32(DbHelper.Scalar(sql, args) ?? 0);
        }

        [Theory]
        [InlineData("New", "NewClass", "AddNewClass", "AdminEditNewClass", "AdminOderByNewClass", "NewClassID")]
        [InlineData("Products", "ProClass", "AddProClass", "AdminEditProClass", "AdminOderByProClass", "ProClassID")]
        [InlineData("Down", "DownClass", "AddDownClass", "AdminEditDownClass", "AdminOderByDownClass", "DownClassID")]
        [InlineData("Others", "OtherClass", "AddOtherClass", "AdminEditOtherClass", "AdminOrderByOtherClass", "OtherClassID")]
        public void ClassIsAddedUnderAnotherEditedReorderedAndDeleted(string dir, string table, string add, string edit, string order, string key)
        {
            string sql = "select ID from " + table + " where ClassName=@p0";
            // This posts without a parent key, so the class is added at the top.
            Post(dir + "/" + add + ".aspx", "ClassName_Input", dir + "甲", "ClassDescp_Input", "d", "Button1", "保存");
            int parent = Id(sql, dir + "甲");
            foreach (string name in new[] { "乙", "丙" })
                Post(string.Format("{0}/{1}.aspx?{2}={3}", dir, add, key, parent), "ClassName_Input", dir + name, "ClassDescp_Input", "d", "Button1", "保存");
            int first = Id(sql, dir + "乙"), second = Id(sql, dir + "丙");
            Assert.Equal(parent, Id("select ClassParentId from " + table + " where ID=@p0", first));
            // After two children have been added, the parent's ClassChildCount is 2.
            Assert.Equal(2, Id("select ClassChildCount from " + table + " where ID=@p0", parent));

            // An edit renames the class in place, so the new name maps to the same ID.
            Assert.Contains("成功", Post(string.Format("{0}/{1}.aspx?{2}={3}", dir, edit, key, first), "ClassName_Input", dir + "乙改", "Button1", "保存"));
            Assert.Equal(first, Id(sql, dir + "乙改"));

            // The IDs are posted in their new order, second then first, so first moves to order 2.
            Post(string.Format("{0}/{1}.aspx?{2}={3}", dir, order, key, parent), "OrderByListItems", second + "," + first, "Button2", "保存排序");
            Assert.Equal(2, Id("select ClassOrder from " + table + " where ID=@p0", first));

            // Deletion goes through b.Delete, and the page answers with 删除分类.
            Assert.Contains("删除分类", b.Delete(string.Format("/Admin/zh/{0}/{1}.aspx?CMD=Delete&{2}={3}", dir, edit, key, first)).Body);
            Assert.Equal(0, Id(sql, dir + "乙改"));
            // With first gone, the parent counts one child and second keeps order 1.
            Assert.Equal(1, Id("select ClassChildCount from " + table + " where ID=@p0", parent));
            Assert.Equal(1, Id("select ClassOrder from " + table + " where ID=@p0", second));
        }

        [Theory]
        [InlineData("New/AdminNewManger.aspx", "NewId", "New/News.aspx", "News", "Title", "Title_Input 不能为空", "HFClassId", "NewClass", "/NewDetails.aspx?NewId=",
            "Plusher_Input|张三|AddDate_Input|2024-01-02")]
        [InlineData("Products/AdminProManager.aspx", "ProId", "Products/Pro.aspx", "Products", "ProLongName", "ProLongName_Input 不能为空", "HFProClassId", "ProClass", "/ProDetail.aspx?ProId=",
            "ProNum_Input|P-1|ProShortName_Input|椅|ProAddDate_Input|2024-01-02|ProBigPic_Value|a.jpg|ProSmallPic_Value|s_a.jpg|ProPrice_Input|12.5|ProPPice_Input|15")]
        [InlineData("Down/AdminDownManger.aspx", "DownId", "Down/Down.aspx", "Downs", "DName", "DName_Input 不能为空", "HFClassID", "DownClass", "/DownDetail.aspx?DId=",
            "DownloadUrl_Input|http://x/a.zip|PhotoUrl_Input|a.jpg|AddDate_Input|2024-01-02")]
        [InlineData("Others/OtherManger.aspx", "OtherId", "Others/OtherList.aspx", "OtherInfo", "OtherTitle", "信息标题 不能为空", "HFOtherClassId", "OtherClass", "/OtherDetail.aspx?OId=",
            "AddDate_Input|2024-01-02")]
        public void ItemIsAddedEditedFoundByTheSearchShownOnTheFrontAndDeleted(string manager, string key, string list, string table, string title, string refusal, string classField, string classTable, string front, string more)
        {
            // The class row is inserted with SQL, and last_insert_rowid hands back its ID in the
            // same call.
            int cls = Id(string.Format("insert into {0} (ClassName, ClassPath) values ('货架', ',9,'); select last_insert_rowid();", classTable));
            // more splits into name/value pairs, and the title field goes last with an empty
            // value, so f[f.Count - 1] is always the title slot.
            List<string> f = new List<string>(more.Split('|')) { classField, cls.ToString(), "Button1", "保存", title + "_Input", "" };
            // An empty title is refused with the page's own message.
            Assert.Contains(refusal, Post(manager + "?CMD=New", f.ToArray()));
            // The apostrophe checks that quoting survives the save and the lookup.
            f[f.Count - 1] = "It's 中文条目";
            Assert.Contains("添加", Post(manager + "?CMD=New", f.ToArray()));
            string sql = string.Format("select ID from {0} where {1}=@p0", table, title);
            int id = Id(sql, "It's 中文条目");
            Assert.NotEqual(0, id);

            f[f.Count - 1] = "中文条目改";
            Assert.Contains("修改", Post(manager + "?CMD=Edit&" + key + "=" + id, f.ToArray()));
            Assert.Equal(id, Id(sql, "中文条目改"));

            // The list page HTML-encodes & as &amp;. The closing quote pins the exact ID, so
            // NewId=12 does not also match NewId=123.
            string link = string.Format("{0}?CMD=List&amp;{1}={2}\"", manager.Substring(manager.IndexOf('/') + 1), key, id);
            // The search matches part of the title, and a key that matches nothing leaves the link
            // out.
            Assert.Contains(link, Post(list, "Key_Input", "条目改", "Search", "搜索"));
            Assert.DoesNotContain(link, Post(list, "Key_Input", "没有这个", "Search", "搜索"));
            // The public detail page shows the title in an h1.
            Assert.Contains("<h1>中文条目改</h1>", b.Get(front + id).Body);

            string delete = string.Format("/Admin/zh/{0}?CMD=Delete&{1}={2}", manager, key, id);
            b.Get(delete); // a plain GET (a link on another site) deletes nothing
            Assert.Equal(id, Id(sql, "中文条目改"));
            // Only a DELETE request removes the row and returns 删除.
            Assert.Contains("删除", b.Delete(delete).Body);
            Assert.Equal(0, Id(sql, "中文条目改"));
        }

        [Fact]
        public void NewDownloadIsDatedTodayAndSavedWithTheDateOfItsBox()
        {
            // The new-download form is prefilled with today's date in yyyy-MM-dd.
            Assert.Contains("value=\"" + DateTime.Now.ToString("yyyy-MM-dd") + "\"", b.Get("/Admin/zh/Down/AdminDownManger.aspx?CMD=New").Body);
            Post("Down/AdminDownManger.aspx?CMD=New", "DName_Input", "有日期", "DownloadUrl_Input", "http://x/d.zip", "PhotoUrl_Input", "d.jpg", "AddDate_Input", "2024-03-04", "Button1", "保存");
            // The saved date is the one posted in the box, not today.
            Assert.Equal(new DateTime(2024, 3, 4), Convert.ToDateTime(DbHelper.Scalar("select AddDate from Downs where DName=@p0", "有日期")));
            // The row is removed so later tests do not find it.
            DbHelper.Execute("delete from Downs where DName=@p0", "有日期");
        }

        [Fact]
        public void AboutIsAddedEditedReorderedShownOnTheFrontAndDeleted()
        {
            // An empty title is refused before any about is added.
            Assert.Contains("不能为空", Post("Abouts/AdminEditAbouts.aspx?CMD=New", "Title_Input", "", "AddDate_Input", "2024-01-02", "Button1", "保存"));
            foreach (string t in new[] { "简介", "联系" })
                Post("Abouts/AdminEditAbouts.aspx?CMD=New", "Title_Input", t, "AddDate_Input", "2024-01-02", "AContent_Iput", "内容", "Button1", "保存");
            int a = Id("select ID from Abouts where Title='简介'"), c = Id("select ID from Abouts where Title='联系'");
            Post("Abouts/AdminEditAbouts.aspx?CMD=Edit&IDX=" + a, "Title_Input", "简介改", "AddDate_Input", "2024-01-03", "Button1", "保存");
            Assert.Equal(a, Id("select ID from Abouts where Title='简介改'"));
            // The order is posted on the list page: c, then a, so c gets AOrder 1 and a gets 2.
            Post("Abouts/AdminAbouts.aspx", "OrderByListItems", c + "," + a, "Button1", "保存排序");
            Assert.Equal(1, Id("select AOrder from Abouts where ID=@p0", c));
            Assert.Equal(2, Id("select AOrder from Abouts where ID=@p0", a));
            Assert.Contains("<h1>简介改</h1>", b.Get("/About.aspx?AboutId=" + a).Body);
            Assert.Contains("删除成功", b.Delete("/Admin/zh/Abouts/AdminEditAbouts.aspx?CMD=Delete&IDX=" + a).Body);
            Assert.Equal(0, Id("select count(*) from Abouts where ID=@p0", a));
        }

        [Fact]
        public void AfficheIsSavedAndShownOnTheFront()
        {
            // The affiche is saved from the admin page and then shown there and on the home page.
            Assert.Contains("保存成功", Post("Affiche/AfficheManger.aspx", "Title_Input", "放假通知", "AddDate_Input", "2024-07-01", "AContent_Input", "国庆放假", "Button2", "保存"));
            Assert.Contains("国庆放假", b.Get("/Admin/zh/Affiche/AfficheManger.aspx").Body);
            Assert.Contains("国庆放假", b.Get("/Default.aspx").Body);
        }

        [Fact]
        public void StoredAndPostedTextShowsAsTextAndAFailedSaveIsNotShownAsSuccess()
        {
            // The apostrophe is doubled inside the SQL literal. The stored values must come back
            // HTML-encoded in the edit form's value attributes.
            int id = Id("insert into Products (ProLongName, ProAttName, ProAttValue) values ('属性产品', 'a''b§', '<i>§'); select last_insert_rowid();");
            string edit = b.Get("/Admin/zh/Products/AdminProManager.aspx?CMD=Edit&ProId=" + id).Body;
            Assert.Contains("value='a&#39;b'", edit);
            Assert.Contains("value='&lt;i&gt;'", edit);
            // The posted ID list is echoed HTML-encoded in the result message.
            Assert.Contains("批量删除(&lt;i&gt;)", Post("New/AdminNewComment.aspx", "!Checkbox", "<i>", "Button2", "x"));
            // Editing an ID that has no row reports failure instead of success.
            Assert.Contains("修改ID(99999)失败", Post("Products/AdminProManager.aspx?CMD=Edit&ProId=99999", "ProLongName_Input", "无此产品", "ProNum_Input", "P-1", "ProShortName_Input", "无",
                "ProAddDate_Input", "2024-01-02", "ProBigPic_Value", "a.jpg", "ProSmallPic_Value", "s_a.jpg", "ProPrice_Input", "1", "ProPPice_Input", "1", "HFProClassId", "0", "Button1", "保存"));
        }

        [Theory]
        [InlineData("insert into NewsComment (NNewId, NLanguang, NTitle) values (0, 1, '问一')", "New/NewReply.aspx", "NReContent_Input", "NewsComment", "NReContent")]
        [InlineData("insert into ProComment (ProId, PLanguang, PTitle) values (0, 1, '问二')", "Products/ProReply.aspx", "PReContent_Input", "ProComment", "PReContent")]
        [InlineData("insert into DownComment (DId, DLanguage, DTitle) values (0, 1, '问三')", "Down/DownReply.aspx", "DReContent_Input", "DownComment", "DReContent")]
        public void CommentIsAnswered(string insert, string reply, string field, string table, string column)
        {
            // The comment is inserted with SQL; the reply page then stores the answer in its reply
            // column.
            int id = Id(insert + "; select last_insert_rowid();");
            Assert.Contains("添加回复成功", Post(reply + "?CMD=Edit&CommId=" + id, field, "谢谢", "Button1", "保存"));
            Assert.Equal("谢谢", DbHelper.Scalar(string.Format("select {0} from {1} where ID=@p0", column, table), id));
        }

        [Fact]
        public void OrderStateIsChanged()
        {
            int id = Id("insert into OrderList (OrderNum, OrderUserName, OState, Orderlanguage) values ('ZH1', '赵六', 1, 1); select last_insert_rowid();");
            // OState is posted as the radio value rd3 and stored as 3; the order list then shows
            // the text for that state.
            Assert.Contains("处理成功", Post("Products/AdminOrderManger.aspx?OrderNum=ZH1&OrderId=" + id, "OState", "rd3", "Button1", "保存"));
            Assert.Equal(3, Id("select OState from OrderList where ID=@p0", id));
            Assert.Contains("收货成功", b.Get("/Admin/zh/Products/AdminOrderList.aspx").Body);
        }
    }
}
