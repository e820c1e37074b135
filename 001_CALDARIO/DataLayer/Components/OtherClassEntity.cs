namespace DataLayer.Components
{
    /// <summary>A Chinese information class, one node of its class tree.</summary>
    public class OtherClassEntity : Entity
    {
        public string ClassName { get; set; }
        public string ClassTpath { get; set; }
        public string ClassKey { get; set; }
        public string ClassDescp { get; set; }
        public int ClassParentId { get; set; }
        public int ClassOrder { get; set; }
        /// <summary>The depth: 1 for a top-level class.</summary>
        public int ClassLeaf { get; set; }
        public int ClassChildCount { get; set; }
        /// <summary>",A,B,": the parent's path plus this class's token.</summary>
        public string ClassPath { get; set; }
    }
}
