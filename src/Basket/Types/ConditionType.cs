namespace Basket.Types
{
    /// <summary>
    /// Holds the condition types that a basket item's discounts and surcharges carry.
    /// </summary>
    public class ConditionType
    {
        public enum ConditionTypesEnum
        {
            DIC, DIM, DIP, DF1, DF2, DF3, ZAPR, ZAPR2, VFOC, DRAB, Surcharge, DoorwayWidth
        }
    }
}
