/*
 * Declares an offer-specific detail line that adds nothing to BasketItemDetailDto.
 */
namespace Basket.Types
{
    public class OfferItemDetailDto : BasketItemDetailDto
    {
    }
}
