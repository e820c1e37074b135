using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The English other information.</summary>
    public class EnOtherInfo
    {
        public EnOtherInfoEntity GetEnOtherInfoEntity(int id)
        {
            return DbHelper.Get<EnOtherInfoEntity>("EnOtherInfo", id);
        }

        /// <summary>args are the values of the Where fragment's @p0, @p1... (a list's search).</summary>
        public List<EnOtherInfoEntity> GetEnOtherInfoList(QueryParam qp, ref int count, params object[] args)
        {
            return DbHelper.Page<EnOtherInfoEntity>("EnOtherInfo", qp, ref count, args);
        }

        /// <summary>The rows of a class and of the classes under it (their path starts with its path).</summary>
        public List<EnOtherInfoEntity> GetEnOtherInfoListAllByClassId(int classId, QueryParam qp, ref int count)
        {
            qp.Where = "Where EnOtherClassPath like (select EnClassPath from [EnOtherClass] where ID=@p0)||'%'";
            return DbHelper.Page<EnOtherInfoEntity>("EnOtherInfo", qp, ref count, classId);
        }

        public int RUD_EnOtherInfoEntity(EnOtherInfoEntity e)
        {
            return DbHelper.RUD("EnOtherInfo", e);
        }
    }
}
