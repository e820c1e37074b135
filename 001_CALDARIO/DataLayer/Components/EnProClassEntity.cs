namespace DataLayer.Components
{
    /// <summary>A English product class, one node of its class tree.</summary>
    public class EnProClassEntity : EnClassEntity
    {
    }
}
