namespace DataLayer.Components
{
    /// <summary>A head-menu item (Mlanguage 1 Chinese, 0 English; MState 1 shown).</summary>
    public class MenuClassEntity : Entity
    {
        public string Title { get; set; }
        public string Url { get; set; }
        public int Mtype { get; set; }
        public int MState { get; set; }
        public int Mlanguage { get; set; }
    }
}
