/*
 * Tests the download and notice data-layer classes directly against a temporary database built
 * from the schema, shared by all tests in the class. Each test repoints DbHelper at that file,
 * since other fixtures change the connection string.
 */
using System;
using System.Collections.Generic;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using Xunit;

namespace CALDARIO.Tests
{
    public class InfoTests : IClassFixture<Db>
    {
        public InfoTests(Db db) { Db.Use(db.File); }

        private static void AddDown(string name, string path)
        {
            new Downs().RUD_DownsEntity(new DownsEntity { DName = name, DClassPath = path, DataTable_Action_ = DataTable_Action.Insert });
        }

        [Fact]
        public void ListAllByClassIdTakesTheClassAndItsSubclassesOnly()
        {
            // The class path is ",1,". A row at ",1,2," is a subclass, but ",12," must not match
            // even though it starts with the same digit.
            int cls = Convert.ToInt32(DbHelper.Scalar("insert into DownClass (ClassPath) values (@p0); select last_insert_rowid();", ",1,"));
            AddDown("a", ",1,"); AddDown("b", ",1,2,"); AddDown("c", ",12,"); AddDown("d", ",3,");
            // The matches are a and b. Sorted by name descending they are b, a, so page 1 of size
            // 1 holds b, while the count is still 2.
            QueryParam qp = new QueryParam { Orderfld = "DName", OrderType = (int)EnumHelper.OrderType.Desc, PageSize = 1, PageIndex = 1 };
            int count;
            List<DownsEntity> list = new Downs().GetDownsListAllByClassId(cls, qp, out count);
            Assert.Equal(2, count);
            Assert.Equal("b", Assert.Single(list).DName);
        }

        [Fact]
        public void TheAfficheShowsWhatWasSavedLast()
        {
            Affiche a = new Affiche();
            a.RUD_AfficheEntity(new AfficheEntity { AContent = "old" });
            a.RUD_AfficheEntity(new AfficheEntity { AContent = "new" });
            // Neither save sets an action, yet the notice read back is the last one saved.
            Assert.Equal("new", a.GetAfficheEntity().AContent);
        }
    }
}
