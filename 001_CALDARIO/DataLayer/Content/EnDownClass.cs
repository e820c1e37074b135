/*
 * English twin of the download class adapter: one ClassTree over table EnDownClass receives every
 * call unchanged.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The English download class tree.</summary>
    public class EnDownClass
    {
        /// <summary>
        /// The "EnClass" stem matches the EnClassPath column that EnDowns reads from EnDownClass
        /// when it gathers a class and its sub-classes.
        /// </summary>
        private readonly ClassTree<EnDownClassEntity> tree = new ClassTree<EnDownClassEntity>("EnDownClass", "EnClass");

        public EnDownClassEntity GetEnDownClassEntity(int id)
        {
            return tree.Get(id);
        }

        public List<EnDownClassEntity> GetEnDownClassList(QueryParam qp, ref int count)
        {
            return tree.List(qp, ref count);
        }

        public int RUD_EnDownClassEntity(EnDownClassEntity e)
        {
            return tree.RUD(e);
        }

        public int UpdateEnDownClass(string set, string where)
        {
            return tree.Update(set, where);
        }

        public string GetEnDownClassTitle(int id)
        {
            return tree.Title(id);
        }

        public string GetEnDownClassTitlePath(int id, string url)
        {
            return tree.TitlePath(id, url);
        }

        public int DeteteCatClass(EnDownClassEntity e)
        {
            // Deletes by e.ID alone, so an entity holding just the ID is enough.
            return tree.Delete(e.ID);
        }
    }
}
