namespace DataLayer.Components
{
    /// <summary>A friend link (Flanguage 1 Chinese, 0 English).</summary>
    public class FriendLinksEntity : Entity
    {
        public string Title { get; set; }
        public string Url { get; set; }
        public string Pic { get; set; }
        public int Flanguage { get; set; }
    }
}
