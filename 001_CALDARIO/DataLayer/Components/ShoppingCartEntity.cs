namespace DataLayer.Components
{
    /// <summary>A cart row as the cart shows it: ID is the cart row's, with the product's name and price.</summary>
    public class ShoppingCartEntity : Entity
    {
        public int ProId { get; set; }
        public string ProName { get; set; }
        public decimal Price { get; set; }
        public int ProCount { get; set; }
        public decimal ProCountPrice { get; set; }
    }
}
