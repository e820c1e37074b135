using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The English news.</summary>
    public class EnNews
    {
        public EnNewsEntity GetEnNewsEntity(int id)
        {
            return DbHelper.Get<EnNewsEntity>("EnNews", id);
        }

        public string GetEnNewsEntityTitle(int id)
        {
            return GetEnNewsEntity(id).EnTitle;
        }

        /// <summary>args are the values of the Where fragment's @p0, @p1... (a list's search).</summary>
        public List<EnNewsEntity> GetEnNewsList(QueryParam qp, ref int count, params object[] args)
        {
            return DbHelper.Page<EnNewsEntity>("EnNews", qp, ref count, args);
        }

        /// <summary>ID and title of the news, for choosing related news.</summary>
        public List<EnNewsEntity> GetEnNewsListShort(QueryParam qp, ref int count)
        {
            qp.ReturnFields = "ID,EnTitle";
            return GetEnNewsList(qp, ref count);
        }

        /// <summary>The news of a class and of the classes under it (their path starts with its path).</summary>
        public List<EnNewsEntity> GetEnNewsListAllByClassId(int classId, QueryParam qp, ref int count)
        {
            qp.Where = "Where EnClassPath like (select EnClassPath from [EnNewClass] where ID=@p0)||'%'";
            return DbHelper.Page<EnNewsEntity>("EnNews", qp, ref count, classId);
        }

        /// <summary>The IDs of the related news.</summary>
        public string[] GetEnNewsAddNews(int id)
        {
            return (GetEnNewsEntity(id).EnAddNews ?? "").Split(',');
        }

        /// <summary>The IDs of the related products.</summary>
        public string[] GetEnNewsAddPro(int id)
        {
            return (GetEnNewsEntity(id).EnAddPros ?? "").Split(',');
        }

        public int RUD_EnNewsEntity(EnNewsEntity e)
        {
            return DbHelper.RUD("EnNews", e);
        }
    }
}
