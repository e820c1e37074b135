namespace DataLayer.Components
{
    /// <summary>What every entity has: its row's ID and what RUD_... does with it.</summary>
    public class Entity
    {
        public int ID { get; set; }
        public DataTable_Action DataTable_Action_ { get; set; }
    }
}
