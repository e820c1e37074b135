/*
 * Forwards every call for the English product class tree to one ClassTree over table EnProClass,
 * so its behavior is ClassTree's.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The English product class tree.</summary>
    public class EnProClass
    {
        /// <summary>
        /// Uses the "EnClass" stem; EnPro's subtree query reads EnClassPath from EnProClass, so the
        /// two names must stay in step.
        /// </summary>
        private readonly ClassTree<EnProClassEntity> tree = new ClassTree<EnProClassEntity>("EnProClass", "EnClass");

        public EnProClassEntity GetEnProClassEntity(int id)
        {
            return tree.Get(id);
        }

        public List<EnProClassEntity> GetEnProClassList(QueryParam qp, ref int count)
        {
            return tree.List(qp, ref count);
        }

        public int RUD_EnProClassEntity(EnProClassEntity e)
        {
            return tree.RUD(e);
        }

        public int UpdateEnProClass(string set, string where)
        {
            return tree.Update(set, where);
        }

        public string GetEnProClassTitle(int id)
        {
            return tree.Title(id);
        }

        public string GetEnProClassTitlePath(int id, string url)
        {
            return tree.TitlePath(id, url);
        }

        public int DeteteCatClass(EnProClassEntity e)
        {
            // Passes only e.ID; other fields of the entity are not read.
            return tree.Delete(e.ID);
        }
    }
}
