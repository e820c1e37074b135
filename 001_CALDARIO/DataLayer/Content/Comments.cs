using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The guest-book messages (table Comments).</summary>
    public class Comments
    {
        public CommentEntity GetCommentEntity(int id)
        {
            return DbHelper.Get<CommentEntity>("Comments", id);
        }

        public List<CommentEntity> GetCommentList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<CommentEntity>("Comments", qp, ref count);
        }

        public int RUD_CommentEntity(CommentEntity e)
        {
            return DbHelper.RUD("Comments", e);
        }
    }
}
