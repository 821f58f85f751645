/*
 * Exposes an order line's quantity, name, description, discounts, and net prices held as strings.
 */
using System.Collections.Generic;
using Basket.Types;

namespace DocumentCreation
{
    public interface IOrderDataItemAdapter
    {
        int Quantity { get; }

        string Description { get; }

        string NetPrice { get; }

        string DiscountedNetPrice { get; }

        string Name { get; }

        List<DiscountDto> Discounts { get; }
    }
}
