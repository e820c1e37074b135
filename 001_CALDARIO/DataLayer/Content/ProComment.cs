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

        public List<ProCommentEntity> GetProCommentList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<ProCommentEntity>("ProComment", qp, ref count);
        }

        public int RUD_ProCommentEntity(ProCommentEntity e)
        {
            return DbHelper.RUD("ProComment", e);
        }
    }
}
