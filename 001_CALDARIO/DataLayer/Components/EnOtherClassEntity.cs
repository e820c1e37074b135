namespace DataLayer.Components
{
    /// <summary>An English information class, one node of its class tree.</summary>
    public class EnOtherClassEntity : EnClassEntity
    {
    }
}
