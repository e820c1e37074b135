/*
 * Drives the admin system-settings pages through a Browser signed in as the seed admin. Each test
 * posts forms and checks two things: the message in the returned page and the rows left in the
 * database. Pages are reached through Post, which prefixes the settings folder S, or through b.Get
 * and b.Delete with S added by hand. Results are read back with Id, DbHelper or the DataLayer
 * content classes. The constructor signs in and calls site.UseDb before any fact body touches the
 * database. Most facts remove the rows they add before they end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using Xunit;

namespace CALDARIO.Tests
{
    /// <summary>The admin's system-settings pages on the started site, signed in as the seed admin.</summary>
    [Collection("site")]
    public class AdminSettingsTests
    {
        /// <summary>
        /// Folder shared by every settings page here. Post, b.Get and b.Delete all append a page
        /// path to it; for example, S + "Menu/MenuList.aspx" gives
        /// /Admin/SysSetting/Menu/MenuList.aspx.
        /// </summary>
        private const string S = "/Admin/SysSetting/";
        private readonly Site site;
        /// <summary>
        /// xUnit builds a new instance of the class for each fact. Each fact therefore gets its own
        /// browser, already signed in as the admin, and every post carries that admin's session.
        /// </summary>
        private readonly Browser b;

        /// <summary>
        /// The site arrives through the "site" collection, so every class in that collection works
        /// against one running site. The sign-in, however, is repeated for each fact.
        /// </summary>
        public AdminSettingsTests(Site site)
        {
            this.site = site;
            b = new Browser(site);
            b.SignInAdmin();
            site.UseDb();
        }

        /// <summary>Opens the page and posts its form back (Browser.PostAdmin).</summary>
        private string Post(string url, params string[] kv)
        {
            // kv is a flat list of name, value pairs, read two at a time. For example, "Button1",
            // "添加" names the button that submits the form. Only the body text comes back, and the
            // facts search it for the page's message.
            return b.PostAdmin(S + url, kv).Body;
        }

        private static int Id(string sql, params object[] args)
        {
            return Convert.ToInt32(DbHelper.Scalar(sql, args));
        }

        [Fact]
        public void AdminAccountIsAddedEditedAndDeleted()
        {
            // The order of the three posts matters. The mismatched passwords "a" and "b" come
            // first, while no admin named bob exists yet. The second post adds him. The third
            // repeats the same name, so it must meet the check for a name already taken.
            Assert.Contains("两次密码不相同", Post("AdminUser/AddAdminUser.aspx", "drRole", "1", "UserName_Input", "bob", "PassWord_Input1", "a", "PassWord_Input2", "b", "Button1", "添加"));
            Assert.Contains("添加用户成功", Post("AdminUser/AddAdminUser.aspx", "drRole", "1", "UserName_Input", "bob", "PassWord_Input1", "a", "PassWord_Input2", "a", "Button1", "添加"));
            Assert.Contains("用户名已经被注册", Post("AdminUser/AddAdminUser.aspx", "drRole", "1", "UserName_Input", "bob", "PassWord_Input1", "a", "PassWord_Input2", "a", "Button1", "添加"));
            // The new row's ID is looked up by name because the add page answers only with a
            // message. This ID then drives the list check and the edit, lock and delete URLs.
            int id = Id("select ID from Admin where UserName='bob'");
            // The list renders each admin as a link whose href ends in AdminId=<id>, followed by
            // the name. The expected text therefore matches only bob's own row.
            Assert.Contains("AdminId=" + id + "\">bob", b.Get(S + "AdminUser/AdminUser.aspx").Body);
            string edit = "AdminUser/AdminUserManger.aspx?CMD=Edit&AdminId=" + id;
            // The edit page compares the old password with the stored one. "x" is refused. "a",
            // the password set on add, lets the change to "n" through, and CheckAdminLogin with
            // "n" then confirms that the new password was stored.
            Assert.Contains("输入旧的密码不对", Post(edit, "PassWord_Old", "x", "PassWord_New1", "n", "PassWord_New2", "n", "Button1", "x"));
            Assert.Contains("修改用户成功", Post(edit, "PassWord_Old", "a", "PassWord_New1", "n", "PassWord_New2", "n", "Button1", "x"));
            Assert.True(new DataLayer.Content.Admin().CheckAdminLogin("bob", "n"));
            // Locking uses a second button (Button2) on the same edit page. The checked box posts
            // "on", and the next line reads it back as IsLock 1.
            Assert.Contains("修改锁定成功", Post(edit, "IsLock", "on", "Button2", "x"));
            Assert.Equal(1, Id("select IsLock from Admin where ID=@p0", id));
            // Deletion goes through b.Delete on the CMD=Delete URL. The count of 0 that follows
            // checks that the row is really gone, not just that the message appeared.
            Assert.Contains("删除成功", b.Delete(S + "AdminUser/AdminUserManger.aspx?CMD=Delete&AdminId=" + id).Body);
            Assert.Equal(0, Id("select count(*) from Admin where ID=@p0", id));
        }

        [Fact]
        public void AdminRoleNeedsItsNameAndIsEditedAndDeleted()
        {
            // An empty role name must be refused with the field's own validation message.
            Assert.Contains("RoleName_Input 不能为空", Post("AdminUser/RoleManger.aspx?CMD=New", "RoleName_Input", "", "Button1", "x"));
            Assert.Contains("添加成功", Post("AdminUser/RoleManger.aspx?CMD=New", "RoleName_Input", "编辑", "RoleDiscp_Input", "d", "Button1", "x"));
            int id = Id("select ID from AdminRoles where RoleName='编辑'");
            // Renaming keeps the role's ID. The list link pairing that ID with the new name shows
            // that the edit changed the existing row rather than adding another.
            Assert.Contains("修改成功", Post("AdminUser/RoleManger.aspx?CMD=Edit&RoleId=" + id, "RoleName_Input", "审核", "RoleDiscp_Input", "d", "Button1", "x"));
            Assert.Contains("RoleId=" + id + "\">审核", b.Get(S + "AdminUser/AdminRoleList.aspx").Body);
            Assert.Contains("删除成功", b.Delete(S + "AdminUser/RoleManger.aspx?CMD=Delete&RoleId=" + id).Body);
            Assert.Equal(0, Id("select count(*) from AdminRoles where ID=@p0", id));
        }

        [Fact]
        public void RightRemovedFromTheRoleStopsThatAction()
        {
            // friend links and slides lose Add, the Chinese other-info classes Edit, the members Browse
            Dictionary<string, string> less = new Dictionary<string, string> { { "LJ0033", "2,8,16" }, { "LJ0031", "2,8,16" }, { "LJ0016", "2,4,16" }, { "LJ0027", "4,8,16" } };
            // Builds one !PageCode<code> entry for every row of the Module table, valued with that
            // module's rights as a comma list. The post therefore rewrites role 1's full set of
            // rights, not just the four modules in less.
            List<string> kv = new List<string>();
            foreach (DataRow m in DbHelper.Query("select PageCode from Module").Rows)
            {
                kv.Add("!PageCode" + m[0]);
                // Modules outside less get all four values 2, 4, 8 and 16, which sum to 30. For
                // example, LJ0033 gets "2,8,16", dropping 4, and LJ0027 gets "4,8,16", dropping 2.
                kv.Add(less.ContainsKey(m[0].ToString()) ? less[m[0].ToString()] : "2,4,8,16");
            }
            kv.Add("Button1"); kv.Add("x");
            // The finally block sets every right of role 1 back to PValue 30, the sum of all four
            // values, whether or not an assert fails. Without it, the seed admin would stay short
            // of rights in the other facts that sign in.
            try
            {
                Assert.Contains("权限成功", Post("AdminUser/AdminPremissionManger.aspx?RoleID=1&CMD=Edit", kv.ToArray()));
                Assert.Contains("value=4  >", b.Get(S + "AdminUser/AdminPremissionManger.aspx?RoleID=1&CMD=Edit").Body);
                // Each refused post is paired with a database check. The refusal must stop the
                // write itself, not merely show the message.
                Assert.Contains("权限不足", Post("FriendLink/FriendLinksManger.aspx?CMD=New", "Title_Input", "t", "Url_Input", "http://t", "Button1", "x"));
                Assert.Equal(0, Id("select count(*) from FriendLinks where Title='t'"));
                Assert.Contains("权限不足", Post("FlashIndex/FlashManger.aspx?CMD=New", "PicTitle_Input", "t", "PicUrl_Input", "t.jpg", "Button1", "x"));
                Assert.Equal(0, Id("select count(*) from FlashPic where PicTitle='t'"));
                // Inserts a class row directly with ClassOrder 7. The reorder page lies outside S,
                // so it is posted with b.PostAdmin. After the refusal, ClassOrder must still read
                // 7.
                int cls = Db.Insert("insert into OtherClass (ClassName, ClassParentId, ClassOrder) values ('排序类', 0, 7)");
                Assert.Contains("权限不足", b.PostAdmin("/Admin/zh/Others/AdminOrderByOtherClass.aspx?OtherClassID=0", "OrderByListItems", cls.ToString(), "Button2", "x").Body);
                Assert.Equal(7, Id("select ClassOrder from OtherClass where ID=@p0", cls));
                // The members list needs the right that LJ0027 lost, so even a plain Get is
                // refused here, with no post involved.
                Assert.Contains("权限不足", b.Get(S + "FontUser/FontUserList.aspx").Body);
            }
            finally
            {
                DbHelper.Execute("update AdminPremission set PValue=30 where RoleID=1");
            }
        }

        [Fact]
        public void SavingTheFooterIsRefusedAsUnregistered()
        {
            // Both editors give the same refusal: the one under Button1 and the English one under
            // Button2.
            Assert.Contains("未注册用户不能修改底部", Post("Bottom/EditBottom.aspx", "fckbottom", "mine", "Button1", "x"));
            Assert.Contains("未注册用户不能修改底部", Post("Bottom/EditBottom.aspx", "fckenbottom", "mine", "Button2", "x"));
            Assert.Equal("", DbHelper.Scalar("select RegBottom || UnRegBottom from SystemData"));
        }

        [Fact]
        public void CommentIsListedRepliedToAndDeleted()
        {
            // The comment is inserted straight into the table, which gives the admin list, search,
            // reply and batch delete a known row with a known ID.
            DbHelper.Execute("insert into Comments (Title, UserName, CContent) values ('问价', 'tom', '多少钱')");
            int id = Id("select ID from Comments where Title='问价'");
            Assert.Contains("CommId=" + id + "\">问价", b.Get(S + "Comm/WebComment.aspx").Body);
            // The search must match part of the stored text. 价 finds the row 问价, while a keyword
            // found in neither the title nor the content leaves the row out of the list.
            Assert.Contains("CommId=" + id + "\">问价", Post("Comm/WebComment.aspx", "Key_Input", "价", "Search", "搜索"));
            Assert.DoesNotContain("CommId=" + id + "\">问价", Post("Comm/WebComment.aspx", "Key_Input", "无此", "Search", "搜索"));
            Assert.Contains("添加回复成功", Post("Comm/Reply.aspx?CMD=Edit&CommId=" + id, "ReContent_Input", "十元", "Button1", "x"));
            // The reply is read back through the DataLayer class, so the stored ReContent is
            // checked, not only the page's success message.
            Assert.Equal("十元", new Comments().GetCommentEntity(id).ReContent);
            // The checked box posts the row's ID as its value, and the batch delete uses Button2.
            // The count afterwards confirms that the row was removed.
            Assert.Contains("批量删除", Post("Comm/WebComment.aspx", "!Checkbox", id.ToString(), "Button2", "x"));
            Assert.Equal(0, Id("select count(*) from Comments where ID=@p0", id));
        }

        [Fact]
        public void SlideNeedsItsPictureAndIsEditedAndDeleted()
        {
            // A slide without a picture URL must be refused before any row is added.
            Assert.Contains("PicUrl_Input 不能为空", Post("FlashIndex/FlashManger.aspx?CMD=New", "PicTitle_Input", "s1", "PicUrl_Input", "", "Button1", "x"));
            Assert.Contains("添加成功", Post("FlashIndex/FlashManger.aspx?CMD=New", "PicTitle_Input", "s1", "PicUrl_Input", "UploadFiles/s.jpg", "Button1", "x"));
            int id = Id("select ID from FlashPic where PicTitle='s1'");
            // The edit switches the picture from a relative path to an absolute URL. The list then
            // has to show the image with exactly that src, so the URL is written out as given.
            Assert.Contains("修改成功", Post("FlashIndex/FlashManger.aspx?CMD=Edit&FlashId=" + id, "PicTitle_Input", "s2", "PicUrl_Input", "http://h/s.jpg", "Button1", "x"));
            string list = b.Get(S + "FlashIndex/FlashList.aspx").Body;
            Assert.Contains("FlashId=" + id + "\">s2", list);
            Assert.Contains("src='http://h/s.jpg'", list);
            Assert.Contains("删除成功", b.Delete(S + "FlashIndex/FlashManger.aspx?CMD=Delete&FlashId=" + id).Body);
        }

        [Fact]
        public void FrontRoleIsAddedAndFrontUserMovedToItLockedAndDeleted()
        {
            // An empty front-role name gets the same validation refusal as an admin role.
            Assert.Contains("RoleName_Input 不能为空", Post("FontUser/FontRolesManger.aspx?CMD=New", "RoleName_Input", "", "Button1", "x"));
            Assert.Contains("添加成功", Post("FontUser/FontRolesManger.aspx?CMD=New", "RoleName_Input", "VIP", "RoleDiscp_Input", "v", "Button1", "x"));
            int role = Id("select ID from UserRoles where RoleName='VIP'");
            Assert.Contains("修改成功", Post("FontUser/FontRolesManger.aspx?CMD=Edit&RoleId=" + role, "RoleName_Input", "金牌", "Button1", "x"));
            Assert.Contains("RoleId=" + role + "\">金牌", b.Get(S + "FontUser/FontRoleList.aspx").Body);
            // ann is inserted with RoleId 1, so that moving her to the new role is a change the
            // later read-back can see.
            DbHelper.Execute("insert into users (UserName, RoleId) values ('ann', 1)");
            int user = Id("select ID from users where UserName='ann'");
            Assert.Contains("UserId=" + user + "\">ann", b.Get(S + "FontUser/FontUserList.aspx").Body);
            // The role drop-down posts the new role's ID, which moves ann to that role.
            Assert.Contains("修改成功", Post("FontUser/FontUserManger.aspx?CMD=Edit&UserId=" + user, "druserroles", role.ToString(), "Button1", "x"));
            // The list's batch button (Button1) runs on ann's checked box, and LockUser reads 1
            // afterwards.
            Assert.Contains("批量更改", Post("FontUser/FontUserList.aspx", "!Checkbox", user.ToString(), "Button1", "x"));
            // Reads both results at once through the DataLayer class. The role move from the edit
            // page and the lock from the batch change must both have been saved.
            UsersEntity u = new users().GetUsersEntity(user);
            Assert.Equal(role, u.RoleId);
            Assert.Equal(1, u.LockUser);
            Assert.Contains("删除成功", b.Delete(S + "FontUser/FontUserManger.aspx?CMD=Delete&UserId=" + user).Body);
            Assert.Contains("删除成功", b.Delete(S + "FontUser/FontRolesManger.aspx?CMD=Delete&RoleId=" + role).Body);
            // The count of 0 confirms that the role row itself is gone once its one user has been
            // deleted.
            Assert.Equal(0, Id("select count(*) from UserRoles where ID=@p0", role));
        }

        [Fact]
        public void FriendLinkNeedsItsUrlAndIsEditedAndDeleted()
        {
            // A link without a URL is refused even though it has a title.
            Assert.Contains("Url_Input 不能为空", Post("FriendLink/FriendLinksManger.aspx?CMD=New", "Title_Input", "友站", "Url_Input", "", "Button1", "x"));
            // The add post includes rdlanguage as "on", and the edit post leaves it out. After the
            // edit, Flanguage reads 0.
            Assert.Contains("添加成功", Post("FriendLink/FriendLinksManger.aspx?CMD=New", "Title_Input", "友站", "Url_Input", "http://a", "rdlanguage", "on", "Button1", "x"));
            int id = Id("select ID from FriendLinks where Title='友站'");
            Assert.Contains("修改成功", Post("FriendLink/FriendLinksManger.aspx?CMD=Edit&FlId=" + id, "Title_Input", "友站2", "Url_Input", "http://b", "Button1", "x"));
            // CMD=List opens the link's form filled in, with the new title as the input's value.
            // This checks the saved title without reading the table.
            Assert.Contains("value=\"友站2\"", b.Get(S + "FriendLink/FriendLinksManger.aspx?CMD=List&FlId=" + id).Body);
            Assert.Equal(0, new FriendLinks().GetFrindLinksEntity(id).Flanguage);
            Assert.Contains("删除成功", b.Delete(S + "FriendLink/FriendLinksManger.aspx?CMD=Delete&FlId=" + id).Body);
        }

        [Fact]
        public void FriendLinksAreListedWithTheirAddressAndDeletedFromTheList()
        {
            // The list HTML-encodes the & inside the link's query string as &amp;, so the expected
            // href is written in that form.
            int id = Db.Insert("insert into FriendLinks (Title, Url) values ('邻站', 'http://n.example')");
            string list = b.Get(S + "FriendLink/FriendLinksList.aspx").Body;
            Assert.Contains("FriendLinksManger.aspx?CMD=List&amp;FlId=" + id + "\">邻站</a>", list);
            Assert.Contains("<td>http://n.example</td>", list);
            Assert.Contains("href=\"FriendLinksManger.aspx?CMD=New\"", list);
            // The batch delete on this list uses Button2 with the checked ID. The count checks
            // that the row is gone.
            Assert.Contains("批量删除", Post("FriendLink/FriendLinksList.aspx", "!Checkbox", id.ToString(), "Button2", "x"));
            Assert.Equal(0, Id("select count(*) from FriendLinks where ID=@p0", id));
        }

        [Fact]
        public void MenuItemNeedsItsTitleAndIsEditedAndDeleted()
        {
            Assert.Contains("Title_Input 不能为空", Post("Menu/MenuManger.aspx?CMD=New", "Title_Input", "", "Button1", "x"));
            Assert.Contains("添加成功", Post("Menu/MenuManger.aspx?CMD=New", "Title_Input", "关于", "Url_Input", "/a.aspx", "rdMState", "on", "Button1", "x"));
            int id = Id("select ID from MenuClass where Title='关于'");
            // The edit posts rdMState and rdlanguage as "on", and the renamed title must then head
            // the link that carries the same ID.
            Assert.Contains("修改成功", Post("Menu/MenuManger.aspx?CMD=Edit&MId=" + id, "Title_Input", "关于我们", "rdMState", "on", "rdlanguage", "on", "Button1", "x"));
            Assert.Contains("MId=" + id + "\">关于我们", b.Get(S + "Menu/MenuList.aspx").Body);
            // The batch-delete message lists the chosen IDs, each followed by a comma. For
            // example, with ID 12 the page must contain 批量删除(12,).
            Assert.Contains("批量删除(" + id + ",)", Post("Menu/MenuList.aspx", "!Checkbox", id.ToString(), "Button2", "x"));
        }

        [Fact]
        public void MenuReorderTakesEffectOnTheFront()
        {
            // Three menu items with Mlanguage 0 and MSort 1 to 3 are inserted in one statement.
            // The reorder and the cleanup below rely on their IDs being consecutive: a, a + 1 and
            // a + 2.
            DbHelper.Execute("insert into MenuClass (Title, Mlanguage, MSort) values ('Alpha', 0, 1), ('Beta', 0, 2), ('Gamma', 0, 3)");
            int a = Id("select ID from MenuClass where Title='Alpha'");
            string order = b.Get(S + "Menu/MenuList.aspx").Body;
            Assert.True(order.IndexOf(">Alpha</option>") < order.IndexOf(">Gamma</option>"));
            // OrderByListItems posts the IDs in the new order: Gamma, Beta, Alpha. For example,
            // with a = 40 the value is "42,41,40".
            Assert.Contains("排序列表成功", Post("Menu/MenuList.aspx", "OrderByListItems", (a + 2) + "," + (a + 1) + "," + a, "Button1", "x"));
            string front = b.Get("/EnDefault.aspx").Body;
            int g = front.IndexOf(">Gamma</a>"), be = front.IndexOf(">Beta</a>"), al = front.IndexOf(">Alpha</a>");
            // Every index must be found (g above 0), and the front must list the items in the
            // reversed order. The whole page body is the failure message.
            Assert.True(0 < g && g < be && be < al, front);
            // The between range removes exactly the three rows, again relying on their IDs being
            // consecutive.
            DbHelper.Execute("delete from MenuClass where ID between @p0 and @p1", a, a + 2);
        }

        [Fact]
        public void PhotoNeedsItsPathAndIsEditedAndDeleted()
        {
            // A photo with a name but no path must be refused.
            Assert.Contains("PhotoPath_Input 不能为空", Post("Photo/PhotoManger.aspx?CMD=New", "PhotoName_Input", "p1", "PhotoPath_Input", "", "Button1", "x"));
            Assert.Contains("添加成功", Post("Photo/PhotoManger.aspx?CMD=New", "PhotoName_Input", "p1", "PhotoPath_Input", "UploadFiles/p.jpg", "AddDate_Input", "2024-01-02", "Button1", "x"));
            int id = Id("select ID from Photos where PhotoName='p1'");
            // The edit changes both the name and the path, and the list link with the same ID must
            // show the new name.
            Assert.Contains("修改成功", Post("Photo/PhotoManger.aspx?CMD=Edit&PId=" + id, "PhotoName_Input", "p2", "PhotoPath_Input", "UploadFiles/q.jpg", "Button1", "x"));
            Assert.Contains("PId=" + id + "\">p2", b.Get(S + "Photo/PhotoList.aspx").Body);
            Assert.Contains("删除成功", b.Delete(S + "Photo/PhotoManger.aspx?CMD=Delete&PId=" + id).Body);
        }

        [Fact]
        public void MsnAccountIsSavedOnceAndQQNumberDeleted()
        {
            // Inserts a contact of CType 1. This row is the one the batch delete removes at the
            // end.
            DbHelper.Execute("insert into QQContact (Num, AsName, CType) values ('10001', '客服', 1)");
            int id = Id("select ID from QQContact where Num='10001'");
            Assert.Contains("<td>10001</td>", b.Get(S + "QQ/QQList.aspx").Body);
            Assert.Contains("Num_Input 不能为空", Post("QQ/QQList.aspx", "Num_Input", "", "Button1", "x"));
            // The result of the first MSN save is not checked. It leaves one MSN account, whether
            // it added a new row or changed an existing one.
            Post("QQ/QQList.aspx", "Num_Input", "a@msn.cn", "Button1", "x");
            // The second save must report a change. The count of CType 2 rows being exactly 1
            // shows that it updated the MSN row instead of adding another.
            Assert.Contains("修改成功", Post("QQ/QQList.aspx", "Num_Input", "b@msn.cn", "Button1", "x"));
            Assert.Equal(1, Id("select count(*) from QQContact where CType=2"));
            Assert.Equal("b@msn.cn", new QQSet().GetMsnEntity().Num);
            Assert.Contains("批量删除", Post("QQ/QQList.aspx", "!Checkbox", id.ToString(), "Button2", "x"));
            Assert.Equal(0, Id("select count(*) from QQContact where ID=@p0", id));
        }

        [Fact]
        public void VoteIsAddedWithItsAnswersEditedAndDeleted()
        {
            // Num gives the number of answers. Each answer comes as a !VoteChildN and !VoteCountN
            // pair, with N running from 1 to Num. The second answer contains an apostrophe.
            Assert.Contains("添加成功", Post("Vote/VoteManger.aspx?CMD=New", "VoteTitle_Input", "喜欢吗", "VoteType", "VoteType_1", "VLanguage", "VLanguage1", "Num", "2",
                "!VoteChild1", "是", "!VoteCount1", "0", "!VoteChild2", "o'k", "!VoteCount2", "0", "Button1", "x"));
            int id = Id("select ID from VoteClass where VoteTitle='喜欢吗'");
            Assert.Contains("VId=" + id + "\">喜欢吗", b.Get(S + "Vote/VoteList.aspx").Body);
            // The answer o'k comes back inside a single-quoted value attribute with the quote
            // encoded as &#39;. The value therefore stays within its attribute.
            Assert.Contains("value='o&#39;k'", b.Get(S + "Vote/VoteManger.aspx?CMD=Edit&VId=" + id).Body);
            // The edit posts Num 1 with a single answer whose count is 5. Afterwards exactly one
            // answer remains, with Count 5, so the edit replaces the whole set of answers.
            Assert.Contains("修改成功", Post("Vote/VoteManger.aspx?CMD=Edit&VId=" + id, "VoteTitle_Input", "喜欢吗", "VoteType", "VoteType_2", "VLanguage", "VLanguage1", "Num", "1",
                "!VoteChild1", "是", "!VoteCount1", "5", "Button1", "x"));
            Assert.Equal(5, Assert.Single(new Votes().GetVoteListByClassId(id)).Count);
            // The edit posted VoteType_2, and the stored VoteType reads 0.
            Assert.Equal(0, new Votes().GetVoteClassEntity(id).VoteType);
            Assert.Contains("删除成功", b.Delete(S + "Vote/VoteManger.aspx?CMD=Delete&VId=" + id).Body);
            // Deleting the vote also removes its answers from the Vote table, as the zero count
            // for its ClassId shows.
            Assert.Equal(0, Id("select count(*) from Vote where ClassId=@p0", id));
        }
    }
}
