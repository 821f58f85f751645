/*
 * An offer header with its comment and offer items, starting empty.
 */
using System.Collections.Generic;

namespace Basket.Types
{
    public class OfferDto : BasketDto
    {
        public string OfferComment { get; set; }
        public List<OfferItemDto> Items { get; set; } = new List<OfferItemDto>();
    }
}
