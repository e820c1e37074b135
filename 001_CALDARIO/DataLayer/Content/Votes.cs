using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The votes (table VoteClass) and their answers (table Vote).</summary>
    public class Votes
    {
        public VoteClassEntity GetVoteClassEntity(int id)
        {
            return DbHelper.Get<VoteClassEntity>("VoteClass", id);
        }

        public List<VoteClassEntity> GetVoteClassList(QueryParam qp, out int count)
        {
            count = 0;
            return DbHelper.Page<VoteClassEntity>("VoteClass", qp, ref count);
        }

        /// <summary>The current vote (VState 1) of the language (1 Chinese, 0 English), or an empty entity.</summary>
        public VoteClassEntity GetVoteClassEntityDefault(int language)
        {
            return DbHelper.First<VoteClassEntity>("select * from VoteClass where VState=1 and VLanguage=@p0 order by ID desc limit 1", language);
        }

        /// <summary>Runs "update VoteClass set {set} where {where}" with the caller's fragments.</summary>
        public int UpdateVoteClass(string set, string where)
        {
            return DbHelper.Execute(string.Format("update VoteClass set {0} where {1}", set, where));
        }

        public VoteEntity GetVoteEntity(int id)
        {
            return DbHelper.Get<VoteEntity>("Vote", id);
        }

        public List<VoteEntity> GetVoteListByClassId(int classId)
        {
            return DbHelper.ToList<VoteEntity>(DbHelper.Query("select * from Vote where ClassId=@p0 order by ID", classId));
        }

        /// <summary>Deletes the vote's answers; answers the number deleted.</summary>
        public int DelVoteByClassId(int classId)
        {
            return DbHelper.Execute("delete from Vote where ClassId=@p0", classId);
        }

        public int RUD_VoteEntity(VoteEntity e)
        {
            return DbHelper.RUD("Vote", e);
        }

        public int RUD_VoteClassEntity(VoteClassEntity e)
        {
            return DbHelper.RUD("VoteClass", e);
        }
    }
}
