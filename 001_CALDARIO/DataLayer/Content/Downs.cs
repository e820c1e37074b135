using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The downloads.</summary>
    public class Downs
    {
        public DownsEntity GetDownsEntity(int id)
        {
            return DbHelper.Get<DownsEntity>("Downs", id);
        }

        /// <summary>The name of the download.</summary>
        public string GetDownsEntityTitle(int id)
        {
            return GetDownsEntity(id).DName;
        }

        /// <summary>args are the values of the Where fragment's @p0, @p1... (a list's search).</summary>
        public List<DownsEntity> GetDownsList(QueryParam qp, ref int count, params object[] args)
        {
            return DbHelper.Page<DownsEntity>("Downs", qp, ref count, args);
        }

        /// <summary>The rows of a class and of the classes under it (their path starts with its path).</summary>
        public List<DownsEntity> GetDownsListAllByClassId(int classId, QueryParam qp, out int count)
        {
            count = 0;
            qp.Where = "Where DClassPath like (select ClassPath from [DownClass] where ID=@p0)||'%'";
            return DbHelper.Page<DownsEntity>("Downs", qp, ref count, classId);
        }

        public int RUD_DownsEntity(DownsEntity e)
        {
            return DbHelper.RUD("Downs", e);
        }
    }
}
