namespace DataLayer.Components
{
    /// <summary>A vote (VoteType 1 single, 0 multiple choice; VState 1 the language's current vote).</summary>
    public class VoteClassEntity : Entity
    {
        public string VoteTitle { get; set; }
        public int VoteType { get; set; }
        public int VLanguage { get; set; }
        public int VState { get; set; }
    }
}
