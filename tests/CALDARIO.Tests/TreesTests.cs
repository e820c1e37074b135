/*
 * Tests the class tree at the data layer, on a new database per test. A class is added by loading
 * the parent's row and turning it into the child: its level, path, order and parent are set from
 * the parent, it is inserted, and then the parent's child count is raised. The tests check the
 * level and order fields, paging among children, the linked title path of the English classes, and
 * deleting a subtree.
 */
using System;
using System.Collections.Generic;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using Xunit;

namespace CALDARIO.Tests
{
    public class TreesTests : IDisposable
    {
        private readonly Db db = new Db();
        private readonly NewClass nc = new NewClass();

        public void Dispose()
        {
            db.Dispose();
        }

        /// <summary>What the add-class pages do: the parent's row is reused for the new class.</summary>
        private int Add(int parentId, string name)
        {
            // For parentId 0 the entity's ID is 0, so the class is made a root.
            NewClassEntity e = nc.GetNewClassEntity(parentId);
            e.ClassName = name;
            if (e.ID == 0)
            {
                e.ClassLeaf = 1;
                // Paths built here hold names, not IDs, e.g. ",A,B," for B under A.
                e.ClassPath = "," + name + ",";
            }
            else
            {
                e.ClassLeaf = e.ClassLeaf + 1;
                // The order is one past the parent's current child count: C, added after B, gets
                // 2.
                e.ClassOrder = e.ClassChildCount + 1;
                e.ClassChildCount = 0;
                e.ClassParentId = parentId;
                e.ClassPath = e.ClassPath + name + ",";
            }
            e.DataTable_Action_ = DataTable_Action.Insert;
            int id = nc.RUD_NewClassEntity(e);
            // Raises the parent's count only after the child row is inserted, as the raw SQL set
            // and where fragments given here.
            nc.UpdateNewClass("ClassChildCount=ClassChildCount+1", string.Format("ID={0}", parentId));
            return id;
        }

        [Fact]
        public void AddingUnderAParentGoesOneLevelDownAndCountsAsItsChild()
        {
            // X comes first so that no ID equals a page number.
            int x = Add(0, "X"), a = Add(0, "A"), b = Add(a, "B"), c = Add(a, "C"), d = Add(a, "D");
            NewClassEntity pa = nc.GetNewClassEntity(a), pc = nc.GetNewClassEntity(c);
            Assert.Equal("A", pa.ClassName);
            // B, C and D were added under A.
            Assert.Equal(3, pa.ClassChildCount);
            // C has level 2 (A's 1 + 1), order 2, parent A, and no children.
            Assert.Equal(new[] { 2, 2, a, 0 }, new[] { pc.ClassLeaf, pc.ClassOrder, pc.ClassParentId, pc.ClassChildCount });
            int count = 0;
            // Ordered by ClassOrder, page 2 of size 1 is the second child, C, while the count
            // covers all 3.
            List<NewClassEntity> second = nc.GetNewClassChildList(a, new QueryParam { Orderfld = "ClassOrder", PageSize = 1, PageIndex = 2 }, ref count);
            Assert.Equal(new[] { c }, second.ConvertAll(k => k.ID));
            Assert.Equal(3, count);
        }

        [Fact]
        public void TitlePathLinksEachClassFromTheRootDown()
        {
            EnNewClass en = new EnNewClass();
            string[] paths = { ",1,", ",1,2,", ",1,2,3,", ",4," };
            for (int i = 0; i < paths.Length; i++)
                en.RUD_EnNewClassEntity(new EnNewClassEntity { EnClassName = "N" + (i + 1), EnClassPath = paths[i], EnClassLeaf = paths[i].Length / 2, DataTable_Action_ = DataTable_Action.Insert });
            Assert.Equal(" &gt; <a href='u?id=1'>N1</a> &gt; <a href='u?id=2'>N2</a> &gt; <a href='u?id=3'>N3</a>", en.GetEnNewClassTitlePath(3, "u?id"));
            // An ID with no class gives an empty path.
            Assert.Equal("", en.GetEnNewClassTitlePath(0, "u?id"));
        }

        [Fact]
        public void DeletingAClassTakesItsSubtreeAndLeavesTheRest()
        {
            int a = Add(0, "A"), b = Add(a, "B"), c = Add(b, "C"), d = Add(a, "D"), e = Add(0, "E");
            nc.DeteteCatClass(nc.GetNewClassEntity(b));
            Assert.Equal(0, nc.GetNewClassEntity(c).ID);
            int count = 0;
            Assert.Equal(new[] { a, d, e }, nc.GetNewClassList(new QueryParam(), ref count).ConvertAll(k => k.ID));
            // Deleting B removes C with it, leaves A, D and E in ID order, and drops A's child
            // count from 2 to 1.
            Assert.Equal(1, nc.GetNewClassEntity(a).ClassChildCount);
        }
    }
}
