/*
 * Table access for EnAbouts through DbHelper, plus an update assembled from caller-supplied SQL
 * fragments.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The English "about us" pages.</summary>
    public class EnAbouts
    {
        public EnAboutsEntity GetEnAboutsEntity(int id)
        {
            return DbHelper.Get<EnAboutsEntity>("EnAbouts", id);
        }

        public List<EnAboutsEntity> GetEnAboutsList(QueryParam qp, out int count)
        {
            // An out parameter must be assigned before it can be passed by ref, hence the zero
            // start.
            count = 0;
            return DbHelper.Page<EnAboutsEntity>("EnAbouts", qp, ref count);
        }

        public int RUD_EnAboutsEntity(EnAboutsEntity e)
        {
            return DbHelper.RUD("EnAbouts", e);
        }

        /// <summary>Sets a fragment ("EnOrderBy=1") on the rows a condition ("ID=5") picks.</summary>
        public int UpdateEnAbouts(string set, string where)
        {
            // The summary's examples produce "update [EnAbouts] set EnOrderBy=1 where ID=5"; the
            // fragments are inserted as written, not as parameters.
            return DbHelper.Execute(string.Format("update [EnAbouts] set {0} where {1}", set, where));
        }
    }
}
