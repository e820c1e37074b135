/*
 * Tests user registration, sign-in checks and cart rows at the data layer. Each test gets its own
 * new database, which is deleted in Dispose. Users are stored with Common.md5(password, 16), and a
 * cart row is found by product, user and language together.
 */
using System;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using Xunit;

namespace CALDARIO.Tests
{
    public class MembersTests : IDisposable
    {
        private readonly Db db = new Db();
        private readonly users us = new users();

        public void Dispose() { db.Dispose(); }

        /// <summary>Registers a user the way the registration page does.</summary>
        private UsersEntity Register(string name, string password)
        {
            // A role is taken from GetDefaultRoles, and the row ID returned by the insert is kept,
            // because the lock test updates this same entity.
            UsersEntity u = new UsersEntity { UserName = name, PassWord = Common.md5(password, 16), RoleId = new UserRoles().GetDefaultRoles() };
            u.ID = us.RUD_UsersEntity(u);
            return u;
        }

        [Fact]
        public void ARegisteredUserSignsInWithHisPasswordOnly()
        {
            UsersEntity u = Register("tom", "secret");
            Assert.NotEqual(0, u.RoleId);
            Assert.True(us.CheckUser("tom"));
            Assert.False(us.CheckUser("ann"));
            Assert.True(us.CheckUser("tom", "secret"));
            Assert.False(us.CheckUser("tom", "wrong"));
            Assert.False(us.CheckUser("ann", "secret"));
        }

        [Fact]
        public void ALockedUserCannotSignIn()
        {
            UsersEntity u = Register("tom", "secret");
            u.LockUser = 1;
            u.DataTable_Action_ = DataTable_Action.Update;
            us.RUD_UsersEntity(u);
            // A locked user is refused even with the right password.
            Assert.False(us.CheckUser("tom", "secret"));
        }

        [Fact]
        public void AddingAProductTwiceCountsItInTheSameCartRow()
        {
            SCart sc = new SCart();
            for (int i = 0; i < 2; i++)
            {
                // As the product page's button does it (1 is the Chinese cart).
                SCartEntity se = sc.GetCartEntityBy(7, 3, 1);
                se.Clanguage = 1;
                if (sc.IsInCart(7, 3, 1))
                {
                    se.DataTable_Action_ = DataTable_Action.Update;
                    se.Count += 1;
                }
                else
                {
                    se.ProId = 7;
                    se.UserId = 3;
                    se.Count = 1;
                    se.DataTable_Action_ = DataTable_Action.Insert;
                }
                Assert.True(sc.RUD_SCartEntity(se) > 0);
            }
            Assert.Equal(2, sc.GetCartEntityBy(7, 3, 1).Count);
            Assert.Single(sc.GetSCartEntityBy(3));
            // The same product and user under language 0, or another user under language 1, are
            // not in the cart.
            Assert.False(sc.IsInCart(7, 3, 0));
            Assert.False(sc.IsInCart(7, 4, 1));
        }
    }
}
