namespace DataLayer.Components
{
    /// <summary>A Chinese download class, one node of its class tree.</summary>
    public class DownClassEntity : ClassEntity
    {
    }
}
