using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The other information.</summary>
    public class OtherInfo
    {
        public OtherInfoEntity GetOtherInfoEntity(int id)
        {
            return DbHelper.Get<OtherInfoEntity>("OtherInfo", id);
        }

        /// <summary>args are the values of the Where fragment's @p0, @p1... (a list's search).</summary>
        public List<OtherInfoEntity> GetOtherInfoList(QueryParam qp, ref int count, params object[] args)
        {
            return DbHelper.Page<OtherInfoEntity>("OtherInfo", qp, ref count, args);
        }

        /// <summary>The rows of a class and of the classes under it (their path starts with its path).</summary>
        public List<OtherInfoEntity> GetOtherInfoListAllByClassId(int classId, QueryParam qp, ref int count)
        {
            qp.Where = "Where OtherClassPath like (select ClassPath from [OtherClass] where ID=@p0)||'%'";
            return DbHelper.Page<OtherInfoEntity>("OtherInfo", qp, ref count, classId);
        }

        public int RUD_OtherInfoEntity(OtherInfoEntity e)
        {
            return DbHelper.RUD("OtherInfo", e);
        }
    }
}
