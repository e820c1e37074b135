/*
 * Drives the Chinese front's member pages through posted forms. It checks both the returned page
 * text and the rows left in the users, SCart and OrderList tables. Each test makes its own members
 * with Member and signs in with SignIn. Later forms are filled by looking up full control names
 * with Field, because posted names carry their container prefix. Order matters within a test:
 * sign-in comes before any page that needs a member. A later sign-in as another member checks that
 * one member's cart lines and orders are out of another's reach.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataLayer;
using Xunit;

namespace CALDARIO.Tests
{
    /// <summary>The Chinese front's member and shop pages on the started site.</summary>
    [Collection("site")]
    public class ChineseMembersTests
    {
        private readonly Browser b;

        /// <summary>
        /// UseDb runs before the browser is made. xUnit builds a new instance of this class for
        /// every test, so each test starts with a new Browser and signs in for itself.
        /// </summary>
        public ChineseMembersTests(Site site)
        {
            site.UseDb();
            b = new Browser(site);
        }

        /// <summary>A new member with this password, the question 问题 and the answer 答案; answers its ID.</summary>
        private static int Member(string name, string password)
        {
            // The password column holds Common.md5 of the password with 16 as its second argument,
            // the same form the tests compare against later. The role is fixed at 1, and the
            // question and answer are fixed at the values the recovery test posts.
            return Db.Insert("insert into users (UserName, PassWord, RoleId, Question, Answer) values (@p0, @p1, 1, '问题', '答案')", name, Common.md5(password, 16));
        }

        private Page SignIn(string name, string password)
        {
            // Posts back to a freshly fetched sign-in page with the name, the password and the
            // ImageButton1 value. Tests search the returned page for the welcome text.
            return b.PostBack(b.Get("/UserLogin.aspx"), new Dictionary<string, string> { { "tbloginname", name }, { "tbloginpwd", password }, { "ImageButton1", "登录" } });
        }

        private static string Field(Page page, string id)
        {
            // Finds the first name attribute that ends with id and returns the whole name, prefix
            // included. For example, a control id txtNewPwd is posted as ctl00$...$txtNewPwd. With
            // no match it returns an empty string. Any longer name that merely ends with id also
            // matches, so the first such control in the page wins.
            return Regex.Match(page.Body, "name=\"([^\"]*" + Regex.Escape(id) + ")\"").Groups[1].Value;
        }

        [Fact]
        public void RegistrationRefusesAWrongCheckCodeAndATakenNameAndSignsUpANewUser()
        {
            // The name is taken before the form is posted, so the fourth post gets past the check
            // code and reaches the name check.
            Member("taken", "pw");
            Page form = b.Get("/IfarmeRegister.aspx");
            Dictionary<string, string> f = new Dictionary<string, string> { { "UserName_Input", "taken" }, { "PassWord_Input1", "pw1" }, { "PassWord_Input2", "pw1" },
                { "Receiver_Input", "张三" }, { "Sex_Input", "1" }, { "Question_Input", "问" }, { "Answer_Input", "答" }, { "CompanyName_Input", "公司" },
                { "UAdd_Input", "地址" }, { "PostCode_Input", "100000" }, { "btnPwdModify", "注册" } };
            // An empty check code is refused before any code has been read.
            f["imgcode"] = "";
            Assert.Contains("验证码错误", b.PostBack(form, f).Body);
            string code = b.CheckCode();
            // Picks a code that surely differs from the real one: if the current code is 0000 it
            // sends 1111, otherwise 0000.
            f["imgcode"] = code == "0000" ? "1111" : "0000";
            Assert.Contains("验证码错误", b.PostBack(form, f).Body);
            // The code read before the refused post is sent again and is refused too. The test
            // therefore expects one post to spend a code, even a failed post.
            f["imgcode"] = code;
            Assert.Contains("验证码错误", b.PostBack(form, f).Body);
            // For that reason a fresh code is read before every later post. With a good code, the
            // taken name is the next thing refused.
            f["imgcode"] = b.CheckCode();
            Assert.Contains("用户名已经注册", b.PostBack(form, f).Body);
            f["UserName_Input"] = "newcomer";
            f["imgcode"] = b.CheckCode();
            Assert.Contains("注册成功", b.PostBack(form, f).Body);
            // The stored password must equal Common.md5 of pw1. The role must equal the ID of the
            // UserRoles row whose IsDef is 1.
            Assert.Equal(Common.md5("pw1", 16), DbHelper.Scalar("select PassWord from users where UserName='newcomer'"));
            Assert.Equal(DbHelper.Scalar("select ID from UserRoles where IsDef=1"), DbHelper.Scalar("select RoleId from users where UserName='newcomer'"));
        }

        [Fact]
        public void SignInWithTheRightPasswordOnlyAndSignOut()
        {
            // The apostrophe in the name is part of the test: sign-in with it must succeed, and
            // the name must be shown exactly as typed.
            Member("o'k", "pw");
            Assert.DoesNotContain("欢迎您", SignIn("o'k", "wrong").Body);
            // The right password shows the welcome text with the name inside the lbusername span;
            // the wrong password just before it must not.
            Assert.Contains("欢迎您, <span id=\"lbusername\">o'k</span>", SignIn("o'k", "pw").Body);
            // Action=Out on the sign-in page signs the member out, so the welcome text is gone
            // from the page it returns.
            Assert.DoesNotContain("欢迎您", b.Get("/UserLogin.aspx?Action=Out").Body);
        }

        [Fact]
        public void AVisitorIsSentToTheUserPageToSignIn()
        {
            // Each page is fetched without signing in. The redirect is checked through the
            // returned page's Url, which must end at /UserInfo.aspx, and the body must carry the
            // not-signed-in text.
            foreach (string page in new[] { "/UserInfoEdit.aspx", "/UserPwdEdit.aspx", "/ShoppingCart.aspx", "/CreatOrder.aspx", "/OrderList.aspx", "/OrderDetail.aspx" })
            {
                Page p = b.Get(page);
                Assert.EndsWith("/UserInfo.aspx", p.Url);
                Assert.Contains("您还没有登录", p.Body);
            }
        }

        [Fact]
        public void AMemberSeesAndEditsTheProfile()
        {
            Member("profiler", "pw");
            // The sign-in result is not checked here; the profile page showing the name confirms
            // it.
            SignIn("profiler", "pw");
            Assert.Contains("profiler", b.Get("/UserInfo.aspx").Body);
            Page form = b.Get("/UserInfoEdit.aspx");
            // Only the submit button and the eight text fields below are posted, each under its
            // full control name.
            Dictionary<string, string> f = new Dictionary<string, string> { { Field(form, "btsub"), "修改" } };
            foreach (string name in new[] { "Email", "Phone", "PostCode", "Receiver", "Mobile", "Fax", "CompanyName", "UAdd" })
                f[Field(form, name + "_Input")] = name == "Email" ? "me@example.cn" : "新" + name;
            Assert.Contains("更改成功", b.PostBack(form, f).Body);
            string info = b.Get("/UserInfo.aspx").Body;
            Assert.Contains("me@example.cn", info);
            Assert.Contains("新UAdd", info);
        }

        [Fact]
        public void AMemberChangesThePasswordOnlyWithTheOldOne()
        {
            Member("changer", "old");
            SignIn("changer", "old");
            Page form = b.Get("/UserPwdEdit.aspx");
            // txtValidateNum carries the old password. The first post sends a wrong value and must
            // be refused.
            Dictionary<string, string> f = new Dictionary<string, string> { { Field(form, "txtValidateNum"), "wrong" }, { Field(form, "txtNewPwd"), "new" },
                { Field(form, "txtPwdConfirm"), "new" }, { Field(form, "btnPwdModify"), "修改" } };
            Assert.Contains("验证密码或者用户已被锁定", b.PostBack(form, f).Body);
            // Only this field changes between the two posts; the new password and its confirmation
            // stay new.
            f[Field(form, "txtValidateNum")] = "old";
            Assert.Contains("更新成功", b.PostBack(form, f).Body);
            // The stored value is checked as Common.md5 of new with 16, the same form Member
            // writes.
            Assert.Equal(Common.md5("new", 16), DbHelper.Scalar("select PassWord from users where UserName='changer'"));
        }

        [Fact]
        public void ThePasswordIsRecoveredByQuestionAndAnswer()
        {
            Member("forgetter", "pw");
            Page form = b.Get("/BackPwd.aspx");
            // The question matches what Member stores but the answer does not, so the first post
            // must be refused.
            Dictionary<string, string> f = new Dictionary<string, string> { { Field(form, "txtUserName"), "forgetter" }, { Field(form, "txtQuestion"), "问题" },
                { Field(form, "txtAswer"), "错" }, { Field(form, "btnPwdModify"), "找回密码" } };
            Assert.Contains("用户名或者提示或者回答用误", b.PostBack(form, f).Body);
            f[Field(form, "txtAswer")] = "答案";
            // The right answer yields a page with a six-digit password after the colon. Signing in
            // with that value rather than pw shows the test expects recovery to set a new
            // password. With no match, pwd is empty and the sign-in fails.
            string pwd = Regex.Match(b.PostBack(form, f).Body, "您的密码为：(\\d{6})").Groups[1].Value;
            Assert.Contains("欢迎您", SignIn("forgetter", pwd).Body);
        }

        [Fact]
        public void TwoProductsGoInTheCartAndAQuantityChanges()
        {
            Member("buyer", "pw");
            SignIn("buyer", "pw");
            // Prices 10 and 2.5 are chosen so the total after the quantity change comes out as
            // 32.50.
            int p1 = Db.Insert("insert into Products (ProLongName, ProShortName, ProPrice) values ('购物产品一', '产品一', 10)");
            int p2 = Db.Insert("insert into Products (ProLongName, ProShortName, ProPrice) values ('购物产品二', '产品二', 2.5)");
            foreach (int p in new[] { p1, p2 })
            {
                Page detail = b.Get("/ProDetail.aspx?ProId=" + p);
                // The add button is an image input, which posts its click position as name.x and
                // name.y instead of a value.
                string button = Field(detail, "imgbutton");
                Assert.Contains("添加到购物车成功", b.PostBack(detail, new Dictionary<string, string> { { button + ".x", "1" }, { button + ".y", "1" } }).Body);
            }
            Page cart = b.Get("/ShoppingCart.aspx");
            Assert.Contains("产品一", cart.Body);
            Assert.Contains("产品二", cart.Body);
            Dictionary<string, string> f = new Dictionary<string, string> { { Field(cart, "updatecount"), "更新数量" } };
            // Every quantity box is set to 1, then the first box is set to 3, because Field
            // returns the first match. With product one listed first, 3 × 10 + 1 × 2.5 = 32.50.
            foreach (Match m in Regex.Matches(cart.Body, "name=\"([^\"]*tbcount)\"")) f[m.Groups[1].Value] = "1";
            f[Field(cart, "tbcount")] = "3";
            Assert.Contains("总价 32.50", b.PostBack(cart, f).Body);
            // a cart line of another member's, its ID put in the hidden field, is neither updated nor cleared
            int theirs = Db.Insert("insert into SCart (ProId, UserId, [Count], Clanguage) values (@p0, @p1, 1, 1)", p1, Member("notbuyer", "pw"));
            foreach (string button in new[] { "updatecount", "clearcount" })
            {
                cart = b.Get("/ShoppingCart.aspx");
                // Each button is posted with the first line's hidden cart ID replaced by the other
                // member's line ID and a quantity of 5. A Count of 1 after the loop shows that
                // neither post changed or cleared that line.
                b.PostBack(cart, new Dictionary<string, string> { { Field(cart, button), "x" }, { Field(cart, "HFcartid"), theirs.ToString() }, { Field(cart, "tbcount"), "5" } });
            }
            Assert.Equal(1L, DbHelper.Scalar("select [Count] from SCart where ID=@p0", theirs));
        }

        [Fact]
        public void TheCartBecomesAnOrderSeenInTheListAndItsDetail()
        {
            // The member's ID is kept so the test can insert cart lines and read the order back.
            int user = Member("orderer", "pw");
            SignIn("orderer", "pw");
            int p = Db.Insert("insert into Products (ProShortName, ProNum, ProPrice) values ('订购产品', 'NO-77', 4)");
            // One insert adds two lines of the same product, with counts 2 and 1. At price 4 they
            // would total 12, and 8 once the second line is removed.
            Db.Insert("insert into SCart (ProId, UserId, [Count], Clanguage) values (@p0, @p1, 2, 1), (@p0, @p1, 1, 1)", p, user);
            // the second line is removed before the order is made
            Page cart = b.PostBack(b.Get("/ShoppingCart.aspx"), new Dictionary<string, string> { { "__EVENTTARGET", "ctl00$PageRight$shoppingcartmod$rpcartlist$ctl01$lbdel" } });
            // The order button is posted on the page returned by the delete and must lead to
            // /CreatOrder.aspx.
            Page form = b.PostBack(cart, new Dictionary<string, string> { { Field(cart, "orderbt"), "生成订单" } });
            Assert.EndsWith("/CreatOrder.aspx", form.Url);
            Page list = b.PostBack(form, new Dictionary<string, string> { { Field(form, "txtUserName"), "orderer" }, { Field(form, "txtUserAddress"), "收货地址" },
                { Field(form, "txtUserPostCode"), "100000" }, { Field(form, "txtUserTel"), "123" }, { Field(form, "bnOK"), "提交订单" } });
            // The order number is read from OrderList by the member's ID, since this member has
            // just the one order. The list page must show that number with the total 8.00, and the
            // member's cart must then be empty.
            string num = (string)DbHelper.Scalar("select OrderNum from OrderList where UserId=@p0", user);
            Assert.Contains(num, list.Body);
            Assert.Contains("8.00", list.Body);
            Assert.Equal(0L, DbHelper.Scalar("select count(*) from SCart where UserId=@p0", user));
            string detail = b.Get("/OrderDetail.aspx?OrderNum=" + num).Body;
            Assert.Contains("NO-77", detail);
            Assert.Contains("订购产品", detail);
            // A second member signs in and asks for the same order number. The product number must
            // not appear, so the test expects the detail page to show only the signed-in member's
            // orders.
            Member("nosy", "pw");
            SignIn("nosy", "pw");
            Assert.DoesNotContain("NO-77", b.Get("/OrderDetail.aspx?OrderNum=" + num).Body);
        }
    }
}
