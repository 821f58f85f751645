/*
 * Offer variant of the basket PDF data: its typed Items also feed the base class's item view.
 */
using System.Collections.Generic;
using DocumentCreation.Helpers;

namespace DocumentCreation.Dto
{
    public class OfferPdfData : BasketPdfData
    {
        public IEnumerable<OfferItemDataAdapter> Items { get; set; }
        protected override IEnumerable<IBasketDataItemAdapter> ItemsInternal => Items;
    }
}
