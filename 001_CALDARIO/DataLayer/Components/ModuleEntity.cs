namespace DataLayer.Components
{
    /// <summary>An admin module: the code its pages check rights on, and its name.</summary>
    public class ModuleEntity : Entity
    {
        public string PageCode { get; set; }
        public string ModuleName { get; set; }
    }
}
