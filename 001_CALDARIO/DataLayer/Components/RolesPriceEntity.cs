namespace DataLayer.Components
{
    /// <summary>A role's price of a product in a language.</summary>
    public class RolesPriceEntity : Entity
    {
        public int RoleId { get; set; }
        public int ProId { get; set; }
        public decimal Price { get; set; }
        public int Language { get; set; }
    }
}
