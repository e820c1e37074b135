namespace DataLayer.Components
{
    /// <summary>A Chinese class, one node of a class tree (news, product, download or other classes).</summary>
    public class ClassEntity : Entity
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
