/*
 * Checks the news data layer's paged list and its insert, update and delete through one RUD
 * method, on a temporary database shared by the class.
 */
using System;
using System.Collections.Generic;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using Xunit;

namespace CALDARIO.Tests
{
    public class ItemsTests : IClassFixture<Db>
    {
        private readonly News news = new News();

        public ItemsTests(Db db) { Db.Use(db.File); }

        private int Add(string title, int sortNum)
        {
            // RUD_NewsEntity on insert returns the new row's ID, which the tests use to read the
            // row back.
            return news.RUD_NewsEntity(new NewsEntity { Title = title, SortNum = sortNum, AddDate = new DateTime(2020, 1, 2), DataTable_Action_ = DataTable_Action.Insert });
        }

        [Fact]
        public void NewsListPagesTheCallersWhereInItsOrder()
        {
            Add("page a", 1); Add("page b", 3); Add("other", 2); Add("page c", 2);
            // The caller passes the whole where clause, including "Where". Titles with "page" are
            // a(1), b(3) and c(2). By SortNum descending they are b, c, a, so page 2 of size 2
            // holds only a.
            QueryParam qp = new QueryParam { Where = " Where 1 = 1 And [Title] like '%page%'", Orderfld = "SortNum", OrderType = (int)EnumHelper.OrderType.Desc, PageSize = 2, PageIndex = 2 };
            int count = 0;
            List<NewsEntity> list = news.GetNewsList(qp, ref count);
            Assert.Equal(3, count);
            Assert.Equal("page a", Assert.Single(list).Title);
        }

        [Fact]
        public void NewsInsertUpdateDeleteThroughRUD()
        {
            int id = Add("rud", 5);
            NewsEntity n = news.GetNewsEntity(id);
            Assert.Equal(new DateTime(2020, 1, 2), n.AddDate);
            n.NewRcount += 1;
            n.DataTable_Action_ = DataTable_Action.Update;
            // On update and delete, RUD returns the number of rows affected: 1 here.
            Assert.Equal(1, news.RUD_NewsEntity(n));
            Assert.Equal(1, news.GetNewsEntity(id).NewRcount);
            Assert.Equal("rud", news.GetNewsEntityTitle(id));
            Assert.Equal(1, news.RUD_NewsEntity(new NewsEntity { ID = id, DataTable_Action_ = DataTable_Action.Delete }));
            // Reading a deleted ID gives an entity whose ID is 0, not null.
            Assert.Equal(0, news.GetNewsEntity(id).ID);
        }
    }
}
