/*
 * Access to table MenuClass through DbHelper: get by ID, page, save, and a free-form update built
 * from caller text.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The head-menu items (table MenuClass).</summary>
    public class MenuClass
    {
        public MenuClassEntity GetMenuClassEntity(int id)
        {
            return DbHelper.Get<MenuClassEntity>("MenuClass", id);
        }

        public List<MenuClassEntity> GetMenuClassList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<MenuClassEntity>("MenuClass", qp, ref count);
        }

        /// <summary>Runs "update MenuClass set {set} where {where}" with the caller's fragments.</summary>
        public int Update_MenuClass(string set, string where)
        {
            // Fragments go in as written: set "X=1" with where "ID=3" touches one row, while an
            // empty where leaves "where" with nothing after it, which does not parse.
            return DbHelper.Execute(string.Format("update MenuClass set {0} where {1}", set, where));
        }

        public int RUD_MenuClassEntity(MenuClassEntity e)
        {
            return DbHelper.RUD("MenuClass", e);
        }
    }
}
