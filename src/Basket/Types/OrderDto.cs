/*
 * An order header with its comment and order items, starting empty.
 */
using System.Collections.Generic;

namespace Basket.Types
{
    public class OrderDto : BasketDto
    {
        public string OrderComment { get; set; }
        public List<OrderItemDto> Items { get; set; } = new List<OrderItemDto>();
    }
}
