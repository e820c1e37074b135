using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The announcement and company introduction.</summary>
    public class Affiche
    {
        /// <summary>The last saved record (each save adds one), or an empty one.</summary>
        public AfficheEntity GetAfficheEntity()
        {
            return DbHelper.First<AfficheEntity>("select * from [Affiche] order by ID desc limit 1");
        }

        public int RUD_AfficheEntity(AfficheEntity e)
        {
            return DbHelper.RUD("Affiche", e);
        }
    }
}
