using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The English downloads.</summary>
    public class EnDowns
    {
        public EnDownsEntity GetEnDownsEntity(int id)
        {
            return DbHelper.Get<EnDownsEntity>("EnDowns", id);
        }

        /// <summary>The name of the download.</summary>
        public string GetEnDownsEntityTitle(int id)
        {
            return GetEnDownsEntity(id).EnDName;
        }

        /// <summary>args are the values of the Where fragment's @p0, @p1... (a list's search).</summary>
        public List<EnDownsEntity> GetEnDownsList(QueryParam qp, out int count, params object[] args)
        {
            count = 0;
            return DbHelper.Page<EnDownsEntity>("EnDowns", qp, ref count, args);
        }

        /// <summary>The rows of a class and of the classes under it (their path starts with its path).</summary>
        public List<EnDownsEntity> GetEnDownsListAllByClassId(int classId, QueryParam qp, ref int count)
        {
            qp.Where = "Where EnDClassPath like (select EnClassPath from [EnDownClass] where ID=@p0)||'%'";
            return DbHelper.Page<EnDownsEntity>("EnDowns", qp, ref count, classId);
        }

        public int RUD_EnDownsEntity(EnDownsEntity e)
        {
            return DbHelper.RUD("EnDowns", e);
        }
    }
}
