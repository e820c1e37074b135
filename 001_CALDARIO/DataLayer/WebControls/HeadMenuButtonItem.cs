using DataLayer.Components;

namespace DataLayer.WebControls
{
    /// <summary>A head-menu button: its icon (in ~/Admin/images/), name, link or script, and the right it needs.</summary>
    public class HeadMenuButtonItem
    {
        public string ButtonIcon { get; set; }
        public string ButtonName { get; set; }
        public string ButtonUrl { get; set; }
        public UrlType ButtonUrlType { get; set; }
        public PopedomType ButtonPopedom { get; set; }
    }
}
