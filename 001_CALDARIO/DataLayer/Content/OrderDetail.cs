/*
 * Pages through the OrderDetail table and writes its rows through DbHelper; it holds no state.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The product lines of the orders (table OrderDetail).</summary>
    public class OrderDetail
    {
        public List<OrderDetailEntity> GetOrderDetailList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<OrderDetailEntity>("OrderDetail", qp, ref count);
        }

        /// <summary>
        /// Whether e is inserted, updated or deleted follows its DataTable_Action_.
        /// </summary>
        public int RUD_OrderDetailEntity(OrderDetailEntity e)
        {
            return DbHelper.RUD("OrderDetail", e);
        }
    }
}
