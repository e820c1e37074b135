namespace DataLayer.Components
{
    /// <summary>A picture of the home page's slide show.</summary>
    public class FlashPicEntity : Entity
    {
        public string PicTitle { get; set; }
        public string PicUrl { get; set; }
        public string PicHref { get; set; }
    }
}
