using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The comments on products (PLanguang 1 Chinese, else English).</summary>
    public class ProComment
    {
        public ProCommentEntity GetProCommentEntity(int id)
        {
            return DbHelper.Get<ProCommentEntity>("ProComment", id);
        }

        /// <summary>args are the values of the Where fragment's @p0, @p1... (a product's comments).</summary>
        public List<ProCommentEntity> GetProCommentList(QueryParam qp, ref int count, params object[] args)
        {
            return DbHelper.Page<ProCommentEntity>("ProComment", qp, ref count, args);
        }

        public int RUD_ProCommentEntity(ProCommentEntity e)
        {
            return DbHelper.RUD("ProComment", e);
        }
    }
}
