namespace DataLayer.Components
{
    /// <summary>An English download class, one node of its class tree.</summary>
    public class EnDownClassEntity : EnClassEntity
    {
    }
}
