namespace DataLayer.Components
{
    /// <summary>A Chinese product class, one node of its class tree.</summary>
    public class ProClassEntity : ClassEntity
    {
    }
}
