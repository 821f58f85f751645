/*
 * Order variant of the basket PDF data: its typed Items also feed the base class's item view.
 */
using DocumentCreation.Helpers;
using System.Collections.Generic;

namespace DocumentCreation.Dto
{
    public class OrderPdfData : BasketPdfData
    {
        public IEnumerable<OrderItemDataAdapter> Items { get; set; }
        protected override IEnumerable<IBasketDataItemAdapter> ItemsInternal => Items;
    }
}
