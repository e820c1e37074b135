/*
 * Thin table access for Abouts: each method passes the table name and its argument to one DbHelper
 * call.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The "about us" pages.</summary>
    public class Abouts
    {
        public AboutsEntity GetAboutsEntity(int id)
        {
            return DbHelper.Get<AboutsEntity>("Abouts", id);
        }

        public List<AboutsEntity> GetAboutsList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<AboutsEntity>("Abouts", qp, ref count);
        }

        public int RUD_AboutsEntity(AboutsEntity e)
        {
            return DbHelper.RUD("Abouts", e);
        }

        /// <summary>Sets a fragment ("AOrder=1") on the rows a condition ("ID=5") picks.</summary>
        public int UpdateAbouts(string set, string where)
        {
            // Both fragments are inserted as written, so the summary's examples yield "update
            // [Abouts] set AOrder=1 where ID=5"; an empty where leaves a statement that does not
            // parse.
            return DbHelper.Execute(string.Format("update [Abouts] set {0} where {1}", set, where));
        }
    }
}
