using System;

namespace DataLayer.Components
{
    /// <summary>A product in a user's cart (Clanguage 1 Chinese, 0 English).</summary>
    public class SCartEntity : Entity
    {
        public int ProId { get; set; }
        public int UserId { get; set; }
        public int Count { get; set; }
        public int CheckOut { get; set; }
        public int Clanguage { get; set; }
        public DateTime CAddDate { get; set; }
    }
}
