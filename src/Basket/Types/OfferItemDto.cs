/*
 * An offer item, optionally marked as an alternative, whose typed detail list also serves the base
 * Details.
 */
using System.Collections.Generic;

namespace Basket.Types
{
    public class OfferItemDto : BasketItemDto
    {
        public bool IsAlternative { get; set; }
        public new List<OfferItemDetailDto> Details { get; set; } = new List<OfferItemDetailDto>();
        protected override IEnumerable<BasketItemDetailDto> DetailsInternal => Details;
    }
}
