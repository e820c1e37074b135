using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The English announcement and company introduction.</summary>
    public class EnAffiche
    {
        /// <summary>The last saved record (each save adds one), or an empty one.</summary>
        public EnAfficheEntity GetEnAfficheEntity()
        {
            return DbHelper.First<EnAfficheEntity>("select * from [EnAffiche] order by ID desc limit 1");
        }

        public int RUD_EnAfficheEntity(EnAfficheEntity e)
        {
            return DbHelper.RUD("EnAffiche", e);
        }
    }
}
