namespace DataLayer.Components
{
    /// <summary>A English download class, one node of its class tree.</summary>
    public class EnDownClassEntity : EnClassEntity
    {
    }
}
