/*
 * Plain property bag for an order line, linked to its order by the string OrderNum that
 * OrderListEntity also carries.
 */
namespace DataLayer.Components
{
    /// <summary>A product line of an order.</summary>
    public class OrderDetailEntity : Entity
    {
        public string OrderNum { get; set; }
        public int Product_Id { get; set; }
        public int Product_Num { get; set; }
        public decimal Price { get; set; }
        public int Olanguage { get; set; }
    }
}
