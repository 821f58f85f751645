/*
 * Wraps an order item and its details in the shared generic adapter and adds nothing beyond it;
 * isCompanyEmail defaults to false.
 */
using Basket.Types;
using System.Globalization;

namespace DocumentCreation.Helpers
{
    public class OrderItemDataAdapter : BasketDataItemAdapter<OrderItemDto, OrderItemDetailDto>
    {
        public OrderItemDataAdapter(OrderItemDto orderItemDto, CultureInfo cultureInfo, BasketDataItemAdapterTarget target, bool isCompanyEmail = false) : base(orderItemDto, cultureInfo, target, isCompanyEmail) { }
    }
}
