/*
 * Exposes a DiscountSortOrder array of condition types in the Helpers namespace.
 */
using static Basket.Types.ConditionType;

namespace DocumentCreation.Helpers
{
    public static class SortOrders
    {
        public static readonly ConditionTypesEnum[] DiscountSortOrder;
    }
}
