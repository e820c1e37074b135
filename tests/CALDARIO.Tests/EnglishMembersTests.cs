/*
 * Drives the running site's English pages over HTTP, as a browser would, for registration,
 * sign-in, profile, password, cart and order flows. Each test gets a fresh Browser with its own
 * cookies, so it starts signed out. The helpers write users and products straight into the site's
 * own database before the pages are used. Every form is posted back together with the hidden
 * fields of the page it came from. The shared "site" collection means all these tests run against
 * one started site.
 */
using System;
using System.Collections.Generic;
using DataLayer;
using DataLayer.Content;
using Xunit;

namespace CALDARIO.Tests
{
    /// <summary>The English front's member and shop pages on the started site.</summary>
    [Collection("site")]
    public class EnglishMembersTests
    {
        /// <summary>
        /// A new Browser per test instance, so cookies and the signed-in user do not carry over
        /// from one test to the next.
        /// </summary>
        private readonly Browser b;

        public EnglishMembersTests(Site site)
        {
            b = new Browser(site);
            // Points DbHelper at the database the started site reads, so rows put in by the
            // helpers below are seen by the pages and the pages' writes can be checked.
            site.UseDb();
        }

        /// <summary>Puts a user with the password "pw1" in (question "pet", answer "cat").</summary>
        private static void AddUser(string name)
        {
            // The password is stored as Common.md5("pw1", 16), the same hashing MembersTests uses
            // for registration. The question, answer and e-mail are what the recovery and profile
            // tests rely on.
            DbHelper.Execute("insert into users (UserName, PassWord, RoleId, Question, Answer, Email) values (@p0, @p1, 1, 'pet', 'cat', 'old@site.example')", name, Common.md5("pw1", 16));
        }

        /// <summary>Puts the user in and signs him in on the sign-in page.</summary>
        private Page SignIn(string name)
        {
            AddUser(name);
            // The sign-in form takes the name and plain password; ImageButton1 is the field that
            // fires the sign-in button.
            return b.PostBack(b.Get("/EnUserLogin.aspx"), new Dictionary<string, string> { { "tbloginname", name }, { "tbloginpwd", "pw1" }, { "ImageButton1", "Login" } });
        }

        private static int Product(string name, decimal price)
        {
            // The short name is the same as the long name, and the product number is "N-" plus the
            // name (SQLite || concatenation), which is the text the order-detail check looks for.
            // last_insert_rowid returns the new product ID.
            return Convert.ToInt32(DbHelper.Scalar("insert into EnProducts (EnProLongName, EnProShortName, EnProNum, EnProPrice, EnProRole) values (@p0, @p0, 'N-' || @p0, @p1, ''); select last_insert_rowid();", name, price));
        }

        [Fact]
        public void RegistersRefusingAWrongCheckCodeAndATakenName()
        {
            Dictionary<string, string> f = new Dictionary<string, string> { { "UserName_Input", "enreg" }, { "PassWord_Input1", "pw1" }, { "PassWord_Input2", "pw1" },
                { "Receiver_Input", "Reg" }, { "Sex_Input", "1" }, { "Question_Input", "pet" }, { "Answer_Input", "cat" }, { "CompanyName_Input", "Acme" },
                { "UAdd_Input", "1 Road" }, { "PostCode_Input", "12345" }, { "btnPwdModify", "Register" } };
            Page form = b.Get("/EnIfarmeRegister.aspx");
            string code = b.CheckCode();
            // Picks a code that cannot match what was read: "1111" when the picture reads "0000",
            // otherwise "0000".
            f["imgcode"] = code == "0000" ? "1111" : "0000";
            Assert.Contains("ValidCode is worry", b.PostBack(form, f).Body);
            // A refused check code must not create the user.
            Assert.False(new users().CheckUser("enreg"));
            f["imgcode"] = code;
            // The code read before the first post is refused when it is posted again, so each post
            // needs a newly fetched picture, as on the next line.
            Assert.Contains("ValidCode is worry", b.PostBack(form, f).Body);
            f["imgcode"] = b.CheckCode();
            Assert.Contains("All Right,Please Login", b.PostBack(form, f).Body);
            Assert.True(new users().CheckUser("enreg", "pw1"));
            f["imgcode"] = b.CheckCode();
            // Registering the same name again is refused, and the count below shows no second row
            // was added.
            Assert.Contains("This UserName is haved", b.PostBack(form, f).Body);
            Assert.Equal(1L, DbHelper.Scalar("select count(*) from users where UserName='enreg'"));
        }

        [Fact]
        public void SignsInOnTheSignInPage()
        {
            // The apostrophe in the name must pass through sign-in and show unchanged in the
            // lbusername label.
            Assert.Contains("lbusername\">en'page</span>", SignIn("en'page").Body);
        }

        [Fact]
        public void SignsInFromTheBox()
        {
            AddUser("en'box");
            // The sign-in box on the home page uses the userloginmod$ prefix for its field names.
            Page page = b.PostBack(b.Get("/EnDefault.aspx"), new Dictionary<string, string> { { "userloginmod$tbloginname", "en'box" }, { "userloginmod$tbloginpwd", "pw1" }, { "userloginmod$btLogin", "Login" } });
            // Browser follows 301–303 redirects, so Url is where the box's post ends up: the
            // sign-in page, now showing the user.
            Assert.EndsWith("/EnUserLogin.aspx", page.Url);
            Assert.Contains("lbusername\">en'box</span>", page.Body);
        }

        [Fact]
        public void SeesAndEditsTheProfile()
        {
            SignIn("enprofile");
            Assert.Contains("User: enprofile", b.Get("/EnUserInfo.aspx").Body);
            string f = "ctl00$PageRight$userinfoeditmod$";
            Page page = b.Get("/EnUserInfoEdit.aspx");
            // The e-mail stored by AddUser is filled into the edit form.
            Assert.Contains("old@site.example", page.Body);
            // The save must show both on the info page and in the user's row.
            Assert.Contains("Update Success", b.PostBack(page, new Dictionary<string, string> { { f + "Email_Input", "new@site.example" }, { f + "UAdd_Input", "2 Lane" }, { f + "btsub", "Save" } }).Body);
            Assert.Contains("Address: 2 Lane", b.Get("/EnUserInfo.aspx").Body);
            Assert.Equal("new@site.example", new users().GetUsersEntityByName("enprofile").Email);
        }

        [Fact]
        public void ChangesThePasswordOnlyWithTheOldOne()
        {
            SignIn("enpwd");
            string f = "ctl00$PageRight$userpwdeditmod$";
            // txtValidateNum carries the old password. A wrong one gives the failure message and
            // leaves the password as it is.
            Dictionary<string, string> d = new Dictionary<string, string> { { f + "txtValidateNum", "wrong" }, { f + "txtNewPwd", "pw2" }, { f + "txtPwdConfirm", "pw2" }, { f + "btnPwdModify", "Change" } };
            Assert.Contains("UserName or PassWord is Lock?", b.PostBack(b.Get("/EnUserPwdEdit.aspx"), d).Body);
            d[f + "txtValidateNum"] = "pw1";
            Assert.Contains("Update Success", b.PostBack(b.Get("/EnUserPwdEdit.aspx"), d).Body);
            Assert.True(new users().CheckUser("enpwd", "pw2"));
        }

        [Fact]
        public void RecoversThePasswordWithQuestionAndAnswer()
        {
            AddUser("enlost");
            string f = "ctl00$PageRight$getpwdmod$";
            Page page = b.PostBack(b.Get("/EnBackPwd.aspx"), new Dictionary<string, string> { { f + "txtUserName", "enlost" }, { f + "txtQuestion", "pet" }, { f + "txtAswer", "cat" }, { f + "btnPwdModify", "Get password" } });
            // The recovery page reports a new six-digit password in its message. If the pattern
            // does not match, the captured value is "" and the check below fails.
            string password = System.Text.RegularExpressions.Regex.Match(page.Body, @"您的密码为：(\d{6})").Groups[1].Value;
            Assert.True(new users().CheckUser("enlost", password));
        }

        [Fact]
        public void AddsAProductToTheCart()
        {
            SignIn("encart");
            int p = Product("Cart Gadget", 2.5m);
            // An image-button click is posted as the .x/.y coordinate pair of the button's field
            // name.
            Page added = b.PostBack(b.Get("/EnProDetail.aspx?ProId=" + p), new Dictionary<string, string> { { "ctl00$PageRight$prodetailmod$imgbutton.x", "1" }, { "ctl00$PageRight$prodetailmod$imgbutton.y", "1" } });
            Assert.Contains("EnShoppingCart.aspx", added.Body);
            Assert.Contains("Cart Gadget", b.Get("/EnShoppingCart.aspx").Body);
            // a cart line of another user's, its ID put in the hidden field, is neither updated nor cleared
            AddUser("encartother");
            // The other user's row has Count 1 and the language value 0 that the test's own cart
            // rows use.
            int theirs = Convert.ToInt32(DbHelper.Scalar("insert into SCart (ProId, UserId, [Count], Clanguage) values (@p0, @p1, 1, 0); select last_insert_rowid();", p, new users().GetUsersEntityByName("encartother").ID));
            foreach (string button in new[] { "updatecount", "clearcount" })
                b.PostBack(b.Get("/EnShoppingCart.aspx"), new Dictionary<string, string> { { "ctl00$PageRight$shoppingcartmod$" + button, "x" },
                    { "ctl00$PageRight$shoppingcartmod$rpcartlist$ctl00$HFcartid", theirs.ToString() }, { "ctl00$PageRight$shoppingcartmod$rpcartlist$ctl00$tbcount", "5" } });
            // Had either button acted on that row, its count would now be 5, or the row would be
            // gone.
            Assert.Equal(1L, DbHelper.Scalar("select [Count] from SCart where ID=@p0", theirs));
        }

        [Fact]
        public void OrdersTheCartAndSeesTheOrderListAndDetail()
        {
            SignIn("enorder");
            int p = Product("Order Gadget", 3m);
            int u = new users().GetUsersEntityByName("enorder").ID;
            // Two lines for the same product: count 2 and count 1, at price 3.
            DbHelper.Execute("insert into SCart (ProId, UserId, [Count], Clanguage) values (@p0, @p1, 2, 0), (@p0, @p1, 1, 0)", p, u);
            // the second line is removed before the order is made
            Page cart = b.PostBack(b.Get("/EnShoppingCart.aspx"), new Dictionary<string, string> { { "__EVENTTARGET", "ctl00$PageRight$shoppingcartmod$rpcartlist$ctl01$lbdel" } });
            // The order button leads to the order form page, where the order is then submitted.
            Page form = b.PostBack(cart, new Dictionary<string, string> { { "ctl00$PageRight$shoppingcartmod$orderbt", "Order" } });
            Assert.EndsWith("/EnCreatOrder.aspx", form.Url);
            Page list = b.PostBack(form, new Dictionary<string, string> { { "ctl00$PageRight$createrordermod$bnOK", "Submit order" } });
            Assert.EndsWith("/EnOrderList.aspx", list.Url);
            string num = (string)DbHelper.Scalar("select OrderNum from OrderList where UserId=@p0", u);
            // The total is 2 × 3.00 = 6.00. If the count-1 line had not been deleted, it would
            // read 9.00.
            Assert.Contains(num + "</a> 6.00", list.Body);
            // The detail line shows the product number, name, count 2 and unit price 3.00.
            Assert.Contains("N-Order Gadget Order Gadget 2 3.00", b.Get("/EnOrderDetail.aspx?OrderNum=" + num).Body);
            SignIn("ennosy");
            // Once a different user signs in on the same browser, the first user's order detail is
            // not shown.
            Assert.DoesNotContain("N-Order Gadget", b.Get("/EnOrderDetail.aspx?OrderNum=" + num).Body);
            // Submitting the order empties the user's cart.
            Assert.Equal(0L, DbHelper.Scalar("select count(*) from SCart where UserId=@p0", u));
        }

        [Fact]
        public void TheBoxMessageButtonOpensTheGuestbook()
        {
            // The box's message button answers with a page that points to the guestbook, which has
            // a content input.
            Assert.Contains("EnIfarmeMessage.aspx", b.PostBack(b.Get("/EnDefault.aspx"), new Dictionary<string, string> { { "userloginmod$btnPostMessage", "Message" } }).Body);
            Assert.Contains("commentmod$PContent_Input", b.Get("/EnIfarmeMessage.aspx").Body);
        }
    }
}
