/*
 * Reads one order by ID, pages through the orders and writes one, each handing the table name
 * OrderList to DbHelper; no state is kept between calls.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The orders (table OrderList).</summary>
    public class OrderList
    {
        public OrderListEntity GetOrderListEntity(int id)
        {
            return DbHelper.Get<OrderListEntity>("OrderList", id);
        }

        public List<OrderListEntity> GetOrderListList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<OrderListEntity>("OrderList", qp, ref count);
        }

        public int RUD_OrderListEntity(OrderListEntity e)
        {
            return DbHelper.RUD("OrderList", e);
        }
    }
}
