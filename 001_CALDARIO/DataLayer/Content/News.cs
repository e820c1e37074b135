using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The Chinese news.</summary>
    public class News
    {
        public NewsEntity GetNewsEntity(int id)
        {
            return DbHelper.Get<NewsEntity>("News", id);
        }

        public string GetNewsEntityTitle(int id)
        {
            return GetNewsEntity(id).Title;
        }

        /// <summary>args are the values of the Where fragment's @p0, @p1... (a list's search).</summary>
        public List<NewsEntity> GetNewsList(QueryParam qp, ref int count, params object[] args)
        {
            return DbHelper.Page<NewsEntity>("News", qp, ref count, args);
        }

        /// <summary>ID and title of the news, for choosing related news.</summary>
        public List<NewsEntity> GetNewsListShort(QueryParam qp, ref int count)
        {
            qp.ReturnFields = "ID,Title";
            return GetNewsList(qp, ref count);
        }

        /// <summary>The news of a class and of the classes under it (their path starts with its path).</summary>
        public List<NewsEntity> GetNewsListAllByClassId(int classId, QueryParam qp, ref int count)
        {
            qp.Where = "Where ClassPath like (select ClassPath from [NewClass] where ID=@p0)||'%'";
            return DbHelper.Page<NewsEntity>("News", qp, ref count, classId);
        }

        /// <summary>The IDs of the related news.</summary>
        public string[] GetNewsAddNews(int id)
        {
            return (GetNewsEntity(id).AndNews ?? "").Split(',');
        }

        /// <summary>The IDs of the related products.</summary>
        public string[] GetNewsAddPro(int id)
        {
            return (GetNewsEntity(id).AndPros ?? "").Split(',');
        }

        public int RUD_NewsEntity(NewsEntity e)
        {
            return DbHelper.RUD("News", e);
        }
    }
}
