namespace DataLayer.Components
{
    /// <summary>An answer of a vote and its count of votes.</summary>
    public class VoteEntity : Entity
    {
        public int ClassId { get; set; }
        public string Question { get; set; }
        public int Count { get; set; }
    }
}
