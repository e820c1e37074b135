namespace DataLayer.Components
{
    /// <summary>A Chinese information class, one node of its class tree.</summary>
    public class OtherClassEntity : ClassEntity
    {
    }
}
