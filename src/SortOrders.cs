/*
 * Defines a fixed sequence of ten condition types, DIC first and DRAB last, for ordering
 * discounts.
 */
using static Basket.Types.ConditionType;

namespace DocumentCreation
{
    public static class SortOrders
    {
        public static readonly ConditionTypesEnum[] DiscountSortOrder = new[] { ConditionTypesEnum.DIC, ConditionTypesEnum.DIM, ConditionTypesEnum.DIP, ConditionTypesEnum.DF1, ConditionTypesEnum.DF2, ConditionTypesEnum.DF3, ConditionTypesEnum.ZAPR, ConditionTypesEnum.ZAPR2, ConditionTypesEnum.VFOC, ConditionTypesEnum.DRAB };
    }
}
