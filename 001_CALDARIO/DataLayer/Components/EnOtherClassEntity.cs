namespace DataLayer.Components
{
    /// <summary>A English information class, one node of its class tree.</summary>
    public class EnOtherClassEntity : EnClassEntity
    {
    }
}
