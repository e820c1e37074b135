/*
 * Exposes the English information class tree by forwarding each call to one ClassTree bound to
 * table EnOtherClass, with no added checks.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The English information class tree.</summary>
    public class EnOtherClass
    {
        /// <summary>
        /// The "EnClass" stem matches the EnClassPath column that EnOtherInfo reads from
        /// EnOtherClass to list a class with its sub-classes.
        /// </summary>
        private readonly ClassTree<EnOtherClassEntity> tree = new ClassTree<EnOtherClassEntity>("EnOtherClass", "EnClass");

        public EnOtherClassEntity GetEnOtherClassEntity(int id)
        {
            return tree.Get(id);
        }

        public List<EnOtherClassEntity> GetEnOtherClassList(QueryParam qp, ref int count)
        {
            return tree.List(qp, ref count);
        }

        public int RUD_EnOtherClassEntity(EnOtherClassEntity e)
        {
            return tree.RUD(e);
        }

        public int UpdateEnOtherClass(string set, string where)
        {
            return tree.Update(set, where);
        }

        public string GetEnOtherClassTitle(int id)
        {
            return tree.Title(id);
        }

        public string GetEnOtherClassTitlePath(int id, string url)
        {
            // url is forwarded untouched along with the ID.
            return tree.TitlePath(id, url);
        }

        public int DeteteCatClass(EnOtherClassEntity e)
        {
            // Deletes by e.ID alone.
            return tree.Delete(e.ID);
        }
    }
}
