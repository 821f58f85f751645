/*
 * Declares BasketDataItem, an empty class with no members.
 */
namespace Basket.Types
{
    public class BasketDataItem
    {
    }
}
