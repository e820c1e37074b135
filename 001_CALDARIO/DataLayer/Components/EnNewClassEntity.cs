namespace DataLayer.Components
{
    /// <summary>A English news class, one node of its class tree.</summary>
    public class EnNewClassEntity : EnClassEntity
    {
    }
}
