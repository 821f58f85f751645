/*
 * Declares an order-specific detail line that adds nothing to BasketItemDetailDto.
 */
namespace Basket.Types
{
    public class OrderItemDetailDto : BasketItemDetailDto
    {
    }
}
