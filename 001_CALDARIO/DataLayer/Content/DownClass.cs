/*
 * Exposes the download class tree by forwarding each call to a single ClassTree instance; no
 * method here adds logic of its own.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The Chinese download class tree.</summary>
    public class DownClass
    {
        /// <summary>
        /// Built once per DownClass object with the table name and the "Class" stem, which matches
        /// the ClassPath column that Downs reads from this table.
        /// </summary>
        private readonly ClassTree<DownClassEntity> tree = new ClassTree<DownClassEntity>("DownClass", "Class");

        public DownClassEntity GetDownClassEntity(int id)
        {
            return tree.Get(id);
        }

        public List<DownClassEntity> GetDownClassList(QueryParam qp, ref int count)
        {
            return tree.List(qp, ref count);
        }

        public int RUD_DownClassEntity(DownClassEntity e)
        {
            return tree.RUD(e);
        }

        public int UpdateDownClass(string set, string where)
        {
            return tree.Update(set, where);
        }

        public string GetDownClassTitle(int id)
        {
            return tree.Title(id);
        }

        public string GetDownClassTitlePath(int id, string url)
        {
            return tree.TitlePath(id, url);
        }

        public int DeteteCatClass(DownClassEntity e)
        {
            // Only e.ID is passed on; the entity's other fields are ignored.
            return tree.Delete(e.ID);
        }
    }
}
