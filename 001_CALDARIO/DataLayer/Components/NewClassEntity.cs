namespace DataLayer.Components
{
    /// <summary>A Chinese news class, one node of its class tree.</summary>
    public class NewClassEntity : ClassEntity
    {
    }
}
