namespace DataLayer.Components
{
    /// <summary>An English news class, one node of its class tree.</summary>
    public class EnNewClassEntity : EnClassEntity
    {
    }
}
