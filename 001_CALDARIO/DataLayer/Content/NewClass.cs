/*
 * Forwards every call unchanged to one ClassTree<NewClassEntity> built with the strings "NewClass"
 * and "Class", so all lookups, paged lists, writes and title text for these records come from
 * ClassTree.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The Chinese news class tree.</summary>
    public class NewClass
    {
        /// <summary>
        /// Built once per NewClass instance and shared by all of its methods.
        /// </summary>
        private readonly ClassTree<NewClassEntity> tree = new ClassTree<NewClassEntity>("NewClass", "Class");

        public NewClassEntity GetNewClassEntity(int id)
        {
            return tree.Get(id);
        }

        public List<NewClassEntity> GetNewClassList(QueryParam qp, ref int count)
        {
            // count is passed by ref so ClassTree can hand a total back to the caller.
            return tree.List(qp, ref count);
        }

        public List<NewClassEntity> GetNewClassChildList(int parentId, QueryParam qp, ref int count)
        {
            return tree.ChildList(parentId, qp, ref count);
        }

        public int RUD_NewClassEntity(NewClassEntity e)
        {
            return tree.RUD(e);
        }

        public int UpdateNewClass(string set, string where)
        {
            // set and where reach ClassTree as raw text, so callers must build both fragments.
            return tree.Update(set, where);
        }

        public string GetNewClassTitle(int id)
        {
            return tree.Title(id);
        }

        public string GetNewClassTitlePath(int id, string url)
        {
            return tree.TitlePath(id, url);
        }

        public int DeteteCatClass(NewClassEntity e)
        {
            // Only e.ID is read; no other field of the entity is used.
            return tree.Delete(e.ID);
        }
    }
}
