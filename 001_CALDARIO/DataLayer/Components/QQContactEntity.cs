/*
 * Plain property bag for an online contact; with no defaults, a new object's CType is 0, which is
 * neither listed type.
 */
namespace DataLayer.Components
{
    /// <summary>An online contact: CType 1 QQ, 2 MSN.</summary>
    public class QQContactEntity : Entity
    {
        public string Num { get; set; }
        public string AsName { get; set; }
        public string OnLine { get; set; }
        public string UnLine { get; set; }
        public int State { get; set; }
        public string Skin { get; set; }
        public int CType { get; set; }
    }
}
