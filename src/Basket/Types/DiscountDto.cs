namespace Basket.Types
{
    /// <summary>
    /// One discount or surcharge on a basket item.
    /// </summary>
    public class DiscountDto
    {
        public decimal Value { get; set; }
        public string Description { get; set; }
        public ConditionType.ConditionTypesEnum ConditionType { get; set; }
    }
}
