/*
 * Plain property bag for an order header, whose OrderNum is the key its detail lines carry.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>An order (Orderlanguage 1 Chinese, 0 English; OState 1 to 3).</summary>
    public class OrderListEntity : Entity
    {
        public string OrderNum { get; set; }
        public int UserId { get; set; }
        public string OrderUserName { get; set; }
        public string OrderAdd { get; set; }
        public string OrderPostCode { get; set; }
        public string OrderPhone { get; set; }
        public decimal OPriceCount { get; set; }
        public int OState { get; set; }
        public int Orderlanguage { get; set; }
        /// <summary>
        /// Set to local time when the object is built; any value assigned later replaces it.
        /// </summary>
        public DateTime OrderDate { get; set; } = DateTime.Now;
    }
}
