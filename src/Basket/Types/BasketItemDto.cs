/*
 * Gives every order and offer item the same price, quantity and discount fields. Discounts starts
 * as an empty list. Details reads through DetailsInternal, so code holding the base type still
 * sees the typed list that each subclass's own Details hides with new.
 */
using System.Collections.Generic;

namespace Basket.Types
{
    /// <summary>
    /// Shared data of an order or offer item; subclasses supply the typed detail list through
    /// DetailsInternal.
    /// </summary>
    public abstract class BasketItemDto
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public string ArticleNumber { get; set; }
        public string ProductType { get; set; }
        public int Quantity { get; set; }
        public string Currency { get; set; }
        public decimal NetPrice { get; set; }
        public decimal TotalNetPrice { get; set; }
        public decimal DiscountedNetPrice { get; set; }
        public decimal BasePrice { get; set; }
        public string[] DoorPositions { get; set; }
        public List<DiscountDto> Discounts { get; set; } = new List<DiscountDto>();
        public IEnumerable<BasketItemDetailDto> Details => DetailsInternal;

        protected abstract IEnumerable<BasketItemDetailDto> DetailsInternal { get; }
    }
}
