/*
 * Wraps a ClassTree of ProClassEntity, built over the "ProClass" and "Class" names, and forwards
 * every call to it. The calls cover a single lookup, a paged list, an ordered child list, save,
 * raw update, title, title path and delete.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The Chinese product class tree.</summary>
    public class ProClass
    {
        private readonly ClassTree<ProClassEntity> tree = new ClassTree<ProClassEntity>("ProClass", "Class");

        public ProClassEntity GetProClassEntity(int id)
        {
            return tree.Get(id);
        }

        public List<ProClassEntity> GetProClassList(QueryParam qp, ref int count)
        {
            return tree.List(qp, ref count);
        }

        /// <summary>All classes right under a parent, by order.</summary>
        public List<ProClassEntity> GetProClassChildList(int parentId, ref int count)
        {
            // Children are always sorted by ClassOrder, so this list follows the order that the
            // admin reorder pages write.
            return tree.ChildList(parentId, new QueryParam { Orderfld = "ClassOrder" }, ref count);
        }

        public int RUD_ProClassEntity(ProClassEntity e)
        {
            return tree.RUD(e);
        }

        public int UpdateProClass(string set, string where)
        {
            // The set and where fragments go through unchanged, so callers must build valid
            // clauses themselves.
            return tree.Update(set, where);
        }

        public string GetProClassTitle(int id)
        {
            return tree.Title(id);
        }

        public string GetProClassTitlePath(int id, string url)
        {
            return tree.TitlePath(id, url);
        }

        public int DeteteCatClass(ProClassEntity e)
        {
            // Only the entity's ID is used.
            return tree.Delete(e.ID);
        }
    }
}
