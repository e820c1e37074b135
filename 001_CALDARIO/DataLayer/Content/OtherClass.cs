/*
 * Serves the information class tree: every method forwards to one ClassTree built over the
 * OtherClass table, so reads, lists, writes, titles and deletes share that helper and this class
 * adds no logic of its own.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The Chinese information class tree.</summary>
    public class OtherClass
    {
        private readonly ClassTree<OtherClassEntity> tree = new ClassTree<OtherClassEntity>("OtherClass", "Class");

        public OtherClassEntity GetOtherClassEntity(int id)
        {
            return tree.Get(id);
        }

        public List<OtherClassEntity> GetOtherClassList(QueryParam qp, ref int count)
        {
            return tree.List(qp, ref count);
        }

        public int RUD_OtherClassEntity(OtherClassEntity e)
        {
            return tree.RUD(e);
        }

        public int UpdateOtherClass(string set, string where)
        {
            return tree.Update(set, where);
        }

        public string GetOtherClassTitle(int id)
        {
            return tree.Title(id);
        }

        public string GetOtherClassTitlePath(int id, string url)
        {
            return tree.TitlePath(id, url);
        }

        /// <summary>
        /// Only e.ID is used; the delete goes through the tree, not through RUD, so e's
        /// DataTable_Action_ plays no part.
        /// </summary>
        public int DeteteCatClass(OtherClassEntity e)
        {
            return tree.Delete(e.ID);
        }
    }
}
