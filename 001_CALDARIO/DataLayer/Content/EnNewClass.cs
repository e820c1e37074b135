/*
 * Adapter over a ClassTree for table EnNewClass; each method forwards its arguments unchanged, and
 * this is the only class adapter here that also offers a child listing.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The English news class tree.</summary>
    public class EnNewClass
    {
        /// <summary>
        /// Built with the "EnClass" stem, the same stem the other English class trees here use.
        /// </summary>
        private readonly ClassTree<EnNewClassEntity> tree = new ClassTree<EnNewClassEntity>("EnNewClass", "EnClass");

        public EnNewClassEntity GetEnNewClassEntity(int id)
        {
            return tree.Get(id);
        }

        public List<EnNewClassEntity> GetEnNewClassList(QueryParam qp, ref int count)
        {
            return tree.List(qp, ref count);
        }

        public List<EnNewClassEntity> GetEnNewClassChildList(int parentId, QueryParam qp, ref int count)
        {
            // parentId goes straight to ClassTree.ChildList together with the paging query and the
            // caller's count.
            return tree.ChildList(parentId, qp, ref count);
        }

        public int RUD_EnNewClassEntity(EnNewClassEntity e)
        {
            return tree.RUD(e);
        }

        public int UpdateEnNewClass(string set, string where)
        {
            return tree.Update(set, where);
        }

        public string GetEnNewClassTitle(int id)
        {
            return tree.Title(id);
        }

        public string GetEnNewClassTitlePath(int id, string url)
        {
            return tree.TitlePath(id, url);
        }

        public int DeteteCatClass(EnNewClassEntity e)
        {
            // Only e.ID reaches the tree.
            return tree.Delete(e.ID);
        }
    }
}
