namespace DataLayer.Components
{
    /// <summary>An English class, one node of a class tree (news, product, download or other classes).</summary>
    public class EnClassEntity : Entity
    {
        public string EnClassName { get; set; }
        public string EnClassTpath { get; set; }
        public string EnClassKey { get; set; }
        public string EnClassDescp { get; set; }
        public int EnClassParentId { get; set; }
        public int EnClassOrder { get; set; }
        /// <summary>The depth: 1 for a top-level class.</summary>
        public int EnClassLeaf { get; set; }
        public int EnClassChildCount { get; set; }
        /// <summary>",A,B,": the parent's path plus this class's token.</summary>
        public string EnClassPath { get; set; }
    }
}
