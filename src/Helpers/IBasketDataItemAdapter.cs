/*
 * Common read-only view of a basket line item for document rendering: prices are exposed as
 * strings, while discounts stay as DTOs.
 */
using Basket.Types;
using System.Collections.Generic;

namespace DocumentCreation.Helpers
{
    public interface IBasketDataItemAdapter
    {
        int Quantity { get; }
        IEnumerable<BasketDataItemDetailsAdapter> Description { get; }
        string NetPrice { get; }
        string DiscountedNetPrice { get; }
        string Name { get; }
        string BasicPrice { get; }
        List<DiscountDto> Discounts { get; }
    }
}
