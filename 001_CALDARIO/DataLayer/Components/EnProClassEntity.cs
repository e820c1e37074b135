namespace DataLayer.Components
{
    /// <summary>An English product class, one node of its class tree.</summary>
    public class EnProClassEntity : EnClassEntity
    {
    }
}
