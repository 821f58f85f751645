/*
 * An order item whose typed detail list, starting empty, also serves the base Details.
 */
using System.Collections.Generic;

namespace Basket.Types
{
    public class OrderItemDto : BasketItemDto
    {
        public new List<OrderItemDetailDto> Details { get; set; } = new List<OrderItemDetailDto>();
        protected override IEnumerable<BasketItemDetailDto> DetailsInternal => Details;
    }
}
