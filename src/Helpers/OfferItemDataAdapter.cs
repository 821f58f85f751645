/*
 * Wraps an offer item and its details in the shared generic adapter and also exposes the item's
 * IsAlternative flag; isCompanyEmail defaults to false.
 */
using Basket.Types;
using System.Globalization;

namespace DocumentCreation.Helpers
{
    public class OfferItemDataAdapter : BasketDataItemAdapter<OfferItemDto, OfferItemDetailDto>
    {
        public OfferItemDataAdapter(OfferItemDto offerItemDto, CultureInfo cultureInfo, BasketDataItemAdapterTarget target, bool isCompanyEmail = false) : base(offerItemDto, cultureInfo, target, isCompanyEmail) { }

        public bool IsAlternative => BasketItemDto.IsAlternative;
    }
}
