/*
 * Table access for DownComment: each method is one DbHelper call with the table name fixed.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The comments on downloads.</summary>
    public class DownComment
    {
        public DownCommentEntity GetDownCommentEntity(int id)
        {
            return DbHelper.Get<DownCommentEntity>("DownComment", id);
        }

        public List<DownCommentEntity> GetDownCommentList(QueryParam qp, ref int count)
        {
            // No parameter values are passed, so qp.Where should hold no @p0-style placeholders
            // here.
            return DbHelper.Page<DownCommentEntity>("DownComment", qp, ref count);
        }

        public int RUD_DownCommentEntity(DownCommentEntity e)
        {
            return DbHelper.RUD("DownComment", e);
        }
    }
}
