/*
 * Reads one comment by ID, pages through the comments and writes one, each by passing the table
 * name NewsComment to DbHelper; the class holds no state, so calls need no order.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The comments on news (NLanguang 1 Chinese, else English).</summary>
    public class NewsComment
    {
        public NewCommentEntity GetNewCommentEntity(int id)
        {
            return DbHelper.Get<NewCommentEntity>("NewsComment", id);
        }

        public List<NewCommentEntity> GetNewCommentList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<NewCommentEntity>("NewsComment", qp, ref count);
        }

        public int RUD_NewCommentEntity(NewCommentEntity e)
        {
            return DbHelper.RUD("NewsComment", e);
        }
    }
}
