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

        /// <summary>args are the values of the Where fragment's @p0, @p1... (the list's search).</summary>
        public List<CommentEntity> GetCommentList(QueryParam qp, ref int count, params object[] args)
        {
            return DbHelper.Page<CommentEntity>("Comments", qp, ref count, args);
        }

        public int RUD_CommentEntity(CommentEntity e)
        {
            return DbHelper.RUD("Comments", e);
        }
    }
}
