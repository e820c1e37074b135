/*
 * Drives the English admin pages of the started site with a browser signed in as the seed admin.
 * Value calls site.UseDb before each scalar, so DbHelper reads the site's database; integers come
 * back as long, hence the 2L asserts. The tests cover English class trees, item add, edit, search,
 * front display and delete, the tree pickers, reordering abouts and the affiche. They also cover a
 * product comment answered through the Chinese admin, per-role prices in the cart, and the
 * language filter on the order list.
 */
using System;
using System.Collections.Generic;
using DataLayer;
using Xunit;

namespace CALDARIO.Tests
{
    /// <summary>The admin's English content pages on the started site, signed in as the seed admin.</summary>
    [Collection("site")]
    public class AdminEnglishTests
    {
        private readonly Site site;
        private readonly Browser b;

        public AdminEnglishTests(Site site)
        {
            this.site = site;
            b = new Browser(site);
            b.SignInAdmin();
        }

        /// <summary>Opens the page and posts its form back (Browser.PostAdmin).</summary>
        private string Send(string url, params string[] fields)
        {
            // The url is a full path from the site root, and fields holds alternating names and
            // values.
            return b.PostAdmin(url, fields).Body;
        }

        private object Value(string sql, params object[] args)
        {
            site.UseDb();
            return DbHelper.Scalar(sql, args);
        }

        [Theory]
        [InlineData("New", "EnAdminNewClass", "EnAddNewClass", "EnAdminEditNewClass", "EnAdminOrderByNewClass", "EnNewClassID", "EnNewClass")]
        [InlineData("Products", "EnAdminProClass", "AddProClass", "EnAdminEditProClass", "AdminOderByProClass", "ProClassID", "EnProClass")]
        [InlineData("Down", "EnAdminDownClass", "AddDownClass", "EnAdminEditDownClass", "EnAdminOrderByDownClass", "DownClassID", "EnDownClass")]
        [InlineData("Others", "EnAdminOtherClass", "EnAddOtherClass", "EnAdminEditOtherClass", "EnAdminOrderByOtherClass", "EnOtherClassID", "EnOtherClass")]
        public void AClassIsAddedUnderAnotherEditedReorderedAndDeleted(string dir, string list, string add, string edit, string order, string q, string table)
        {
            // The top class is named after the table, so every row of InlineData adds a distinct
            // name.
            string u = "/Admin/en/" + dir + "/", top = "Top " + table;
            Send(u + add + ".aspx", "ClassName_Input", top, "ClassDescp_Input", "d", "Button1", "save");
            object id = Value("select ID from " + table + " where EnClassName=@p0", top);
            // Both children name the top class's ID in q, which places them under it.
            Send(u + add + ".aspx?" + q + "=" + id, "ClassName_Input", "Kid 1", "ClassDescp_Input", "d", "Button1", "save");
            Send(u + add + ".aspx?" + q + "=" + id, "ClassName_Input", "Kid 2", "ClassDescp_Input", "d", "Button1", "save");
            // The first child is the one at order 1, and the second is the one at order 2.
            object kid1 = Value("select ID from " + table + " where EnClassParentId=@p0 and EnClassLeaf=2 and EnClassOrder=1", id);
            object kid2 = Value("select ID from " + table + " where EnClassParentId=@p0 and EnClassOrder=2", id);
            Assert.Equal(2L, Value("select EnClassChildCount from " + table + " where ID=@p0", id));
            Send(u + edit + ".aspx?" + q + "=" + kid1, "ClassName_Input", "Kid one", "Button1", "save");
            // Posting kid2 then kid1 moves kid1 to order 2; the check also confirms that its
            // rename was kept.
            Send(u + order + ".aspx?" + q + "=" + id, "OrderByListItems", kid2 + "," + kid1, "Button2", "save");
            Assert.Equal(2L, Value("select EnClassOrder from " + table + " where ID=@p0 and EnClassName='Kid one'", kid1));
            Assert.Contains("Kid one", b.Get(u + list + ".aspx").Body);
            // Deleting the top class removes both children with it, so none of the three IDs
            // remains.
            Assert.Contains(top, b.Delete(u + edit + ".aspx?CMD=Delete&" + q + "=" + id).Body);
            Assert.Equal(0L, Value("select count(*) from " + table + " where ID in (@p0,@p1,@p2)", id, kid1, kid2));
        }

        [Theory]
        [InlineData("New/EnAdminNewManger", "NewId", "New/EnNews", "EnNews", "EnTitle", "Title_Input", "/EnNewDetails.aspx?NewId=", "Plusher_Input", "me", "AddDate_Input", "2024-01-02", "HFClassId", "0", "Button1")]
        [InlineData("Products/EnAdminProManager", "EnProId", "Products/EnPro", "EnProducts", "EnProLongName", "ProLongName_Input", "/EnProDetail.aspx?ProId=", "ProShortName_Input", "Short", "ProNum_Input", "P-1", "ProAddDate_Input", "2024-01-02", "ProBigPic_Value", "b.jpg", "ProSmallPic_Value", "s.jpg", "ProPrice_Input", "2", "ProPPice_Input", "3", "HFProClassId", "0", "Button2")]
        [InlineData("Down/EnAmminDownManger", "DownId", "Down/EnDown", "EnDowns", "EnDName", "DName_Input", "/EnDownDetail.aspx?DId=", "DownloadUrl_Input", "http://x/t.zip", "PhotoUrl_Input", "p.jpg", "HFClassID", "0", "Button1")]
        [InlineData("Others/EnOtherManger", "OtherId", "Others/EnOtherList", "EnOtherInfo", "EnOtherTitle", "EnOtherTitle_Input", "/EnOtherDetail.aspx?OId=", "HFOtherClassId", "0", "Button1")]
        [InlineData("Abouts/EnAdminEditAbouts", "IDX", "Abouts/EnAdminAbouts", "EnAbouts", "EnTitle", "Title_Input", "/EnAbout.aspx?AboutId=", "AddDate_Input", "2024-01-02", "Button1")]
        public void AnItemIsAddedNotWithAnEmptyRequiredFieldEditedShownOnTheEnglishFrontAndDeleted(string manager, string idName, string list, string table, string column, string titleField, string front, params string[] fields)
        {
            // The apostrophe in the name checks that quoting survives the save, the lists and the
            // front page.
            string u = "/Admin/en/" + manager + ".aspx?CMD=", name = "It's " + table;
            // For the abouts row the list becomes AddDate_Input, 2024-01-02, Button1, save,
            // Title_Input and an empty value. Inserting "save" two places from the end gives the
            // button name, the last of fields, its value.
            List<string> f = new List<string>(fields) { titleField, "" };
            f.Insert(f.Count - 2, "save");
            // An empty title is refused before any row is written.
            Assert.Contains("不能为空", Send(u + "New", f.ToArray()));
            f[f.Count - 1] = name;
            Send(u + "New", f.ToArray());
            object id = Value("select ID from " + table + " where " + column + "=@p0", name);
            Assert.Contains(name, b.Get("/Admin/en/" + list + ".aspx").Body);
            f[f.Count - 1] = name + " edited";
            Send(u + "Edit&" + idName + "=" + id, f.ToArray());
            Assert.Contains(name + " edited", b.Get("/Admin/en/" + list + ".aspx").Body);
            if (table != "EnAbouts") // the abouts list has no search
            {
                Assert.Contains(name + " edited", Send("/Admin/en/" + list + ".aspx", "Key_Input", "edited", "Search", "搜索"));
                Assert.DoesNotContain(name + " edited", Send("/Admin/en/" + list + ".aspx", "Key_Input", "unrelated", "Search", "搜索"));
            }
            Assert.Contains(name + " edited", b.Get(front + id).Body);
            b.Get(u + "Delete&" + idName + "=" + id); // a plain GET (a link on another site) deletes nothing
            // The row is still there after the GET.
            Assert.Equal(1L, Value("select count(*) from " + table + " where ID=@p0", id));
            b.Delete(u + "Delete&" + idName + "=" + id);
            Assert.Equal(0L, Value("select count(*) from " + table + " where ID=@p0", id));
        }

        [Fact]
        public void TheItemEditorsHandTheirClassFieldsToTheTreesAndTheNewsTreeGivesEachClassItsId()
        {
            site.UseDb();
            // The tree page writes one gLnk call per class, carrying its name and its ID.
            int c = Db.Insert("insert into EnNewClass (EnClassName, EnClassLeaf, EnClassChildCount) values ('Tree Pick', 1, 0)");
            Assert.Contains("gLnk(\"mainbody\",\"Tree Pick\",\"\",\"" + c + "\")", b.Get("/Admin/en/New/EnNewTree.aspx").Body);
            DbHelper.Execute("delete from EnNewClass where ID=@p0", c);
            // Each editor's new-item form links to a Tree.aspx page that passes id and name
            // values.
            foreach (string e in new[] { "New/EnAdminNewManger", "Products/EnAdminProManager", "Down/EnAmminDownManger", "Others/EnOtherManger" })
                Assert.Matches("Tree\\.aspx\\?id=\\w+&amp;name=\\w+'", b.Get("/Admin/en/" + e + ".aspx?CMD=New").Body);
        }

        [Fact]
        public void TheAboutsAreReordered()
        {
            site.UseDb();
            // Rows at orders 1 and 2 are inserted; posting second, then first, swaps them.
            DbHelper.Execute("insert into EnAbouts (EnTitle, EnOrderBy) values ('First', 1), ('Second', 2)");
            object first = Value("select ID from EnAbouts where EnTitle='First'"), second = Value("select ID from EnAbouts where EnTitle='Second'");
            Send("/Admin/en/Abouts/EnAdminAbouts.aspx", "OrderByListItems", second + "," + first, "Button1", "save");
            Assert.Equal(2L, Value("select EnOrderBy from EnAbouts where ID=@p0", first));
            Assert.Equal(1L, Value("select EnOrderBy from EnAbouts where ID=@p0", second));
        }

        [Fact]
        public void TheAfficheIsSavedAndShownOnTheEnglishHomePage()
        {
            // The affiche and AboutUs text are saved and then shown on the admin page; the notice
            // also appears on the English home page.
            Send("/Admin/en/Affiche/EnAfficheManger.aspx", "Title_Input", "Notice", "AContent_Input", "Open on Monday", "AboutUs_Input", "We make things", "Button2", "save");
            string page = b.Get("/Admin/en/Affiche/EnAfficheManger.aspx").Body;
            Assert.Contains("Open on Monday", page);
            Assert.Contains("We make things", page);
            Assert.Contains("Open on Monday", b.Get("/EnDefault.aspx").Body);
        }

        [Fact]
        public void AnEnglishProductCommentIsAnsweredAndTheAnswerShownOnTheEnglishFront()
        {
            site.UseDb();
            int p = Db.Insert("insert into EnProducts (EnProLongName, EnProRole) values ('Asked Gadget', '')");
            string front = "/EnProDetail.aspx?ProId=" + p;
            // The comment goes in through the product page's own form. The button is posted under
            // its full nested UniqueID.
            b.PostBack(b.Get(front), new Dictionary<string, string> { { "PTitle_Input", "Size?" }, { "PUserName_Input", "Bob" }, { "PEmail_Input", "bob@site.example" },
                { "PContent_Input", "How big is it?" }, { "ctl00$PageRight$prodetailmod$procommentmod$btSub", "Submit" } });
            object id = Value("select ID from ProComment where ProId=@p0", p);
            string list = b.Get("/Admin/zh/Products/AdminProComment.aspx").Body;
            // The Chinese comment list links the new comment to its reply page and shows the
            // product name followed by "...".
            Assert.Contains("ProReply.aspx?CMD=List&amp;CommId=" + id, list);
            Assert.Contains("Asked Gadget...", list);
            Assert.Contains("添加回复成功", Send("/Admin/zh/Products/ProReply.aspx?CMD=Edit&CommId=" + id, "PReContent_Input", "Ten inches", "Button1", "save"));
            // The answer saved in the Chinese admin appears on the English product page.
            Assert.Contains("Ten inches", b.Get(front).Body);
        }

        [Fact]
        public void RolePricesAreKeptPerLanguageChargedToTheirRoleInTheCartAndDeletedWithTheProduct()
        {
            site.UseDb();
            // This is one past the highest sequence of either product table, so the same unused ID
            // fits both the English and the Chinese row.
            int id = Convert.ToInt32(Value("select ifnull(max(seq), 0) + 1 from sqlite_sequence where name in ('Products', 'EnProducts')"));
            DbHelper.Execute("insert into EnProducts (ID, EnProShortName, EnProPrice, EnProRole) values (@p0, 'Priced', 4, ''); insert into Products (ID, ProShortName, ProPrice) values (@p0, '定价', 4)", id);
            int role = Db.Insert("insert into UserRoles (RoleName) values ('Dealer')");
            // A price of 3 is stored for the role with Language 1.
            Db.Insert("insert into RolesPrice (RoleId, ProId, Price, Language) values (@p0, @p1, 3, 1)", role, id);
            // Editing the English product posts 2.5 for the role. The check below confirms that
            // the Language 1 price of 3 is untouched.
            Send("/Admin/en/Products/EnAdminProManager.aspx?CMD=Edit&EnProId=" + id, "ProLongName_Input", "Priced", "ProShortName_Input", "Priced", "ProNum_Input", "P-9", "ProAddDate_Input", "2024-01-02",
                "ProBigPic_Value", "b.jpg", "ProSmallPic_Value", "s.jpg", "ProPrice_Input", "4", "ProPPice_Input", "5", "!uprice" + role, "2.5", "Button2", "save");
            Assert.Equal(1L, Value("select count(*) from RolesPrice where ProId=@p0 and Language=1 and Price=3", id));
            // The Dealer user sees 2.50 in the cart, and the user with RoleId 1 sees the base
            // price of 4.00.
            foreach (int r in new[] { role, 1 })
            {
                int u = Db.Insert("insert into users (UserName, PassWord, RoleId) values (@p0, @p1, @p2)", "dealer" + r, Common.md5("pw", 16), r);
                Db.Insert("insert into SCart (ProId, UserId, Clanguage) values (@p0, @p1, 0)", id, u);
                // A separate browser for each user keeps the two sign-ins in separate sessions.
                Browser m = new Browser(site);
                m.PostBack(m.Get("/EnUserLogin.aspx"), new Dictionary<string, string> { { "tbloginname", "dealer" + r }, { "tbloginpwd", "pw" }, { "ImageButton1", "Login" } });
                Assert.Contains(r == role ? ">2.50<" : ">4.00<", m.Get("/EnShoppingCart.aspx").Body);
            }
            // Once the product is deleted from both languages, no role price row is left for its
            // ID.
            b.Delete("/Admin/en/Products/EnAdminProManager.aspx?CMD=Delete&EnProId=" + id);
            b.Delete("/Admin/zh/Products/AdminProManager.aspx?CMD=Delete&ProId=" + id);
            Assert.Equal(0L, Value("select count(*) from RolesPrice where ProId=@p0", id));
        }

        [Fact]
        public void AnEnglishOrderIsListedAndItsStateChanged()
        {
            site.UseDb();
            DbHelper.Execute("insert into EnProducts (EnProShortName, EnProNum) values ('Gadget', 'P-77')");
            // Only the order with Orderlanguage 0 is expected on the English list.
            DbHelper.Execute("insert into OrderList (OrderNum, OrderUserName, OState, Orderlanguage) values ('E-1', 'bob', 1, 0), ('C-1', 'li', 1, 1)");
            DbHelper.Execute("insert into OrderDetail (OrderNum, Product_Id, Product_Num, Olanguage) values ('E-1', (select max(ID) from EnProducts), 2, 0)");
            object id = Value("select ID from OrderList where OrderNum='E-1'");
            string list = b.Get("/Admin/en/Products/EnAdminOrderList.aspx").Body;
            Assert.Contains("E-1", list);
            Assert.DoesNotContain("C-1", list);
            string url = "/Admin/en/Products/EnAdminOrderManger.aspx?OrderNum=E-1&OrderId=" + id;
            // The order page shows the ordered product's short name through its detail row.
            Assert.Contains("Gadget", b.Get(url).Body);
            // OState is posted as the radio value rd3 and stored as 3.
            Send(url, "OState", "rd3", "Button1", "save");
            Assert.Equal(3L, Value("select OState from OrderList where ID=@p0", id));
        }
    }
}
