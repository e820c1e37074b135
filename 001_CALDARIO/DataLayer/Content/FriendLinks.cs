/*
 * Table access for FriendLinks rows, with each method one DbHelper call naming the table.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The friend links (table FriendLinks).</summary>
    public class FriendLinks
    {
        public FriendLinksEntity GetFrindLinksEntity(int id)
        {
            return DbHelper.Get<FriendLinksEntity>("FriendLinks", id);
        }

        public List<FriendLinksEntity> GetFriendLinksList(QueryParam qp, out int count)
        {
            // The out count must be assigned before it can be passed by ref, so it starts at 0.
            count = 0;
            return DbHelper.Page<FriendLinksEntity>("FriendLinks", qp, ref count);
        }

        public int RUD_FriendLinksEntity(FriendLinksEntity e)
        {
            return DbHelper.RUD("FriendLinks", e);
        }
    }
}
