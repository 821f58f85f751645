/*
 * Base adapter that presents a basket item's price, quantity, name and discount data in the form
 * the document expects, formatted for one culture. Subclasses supply only Description; every other
 * member is computed from the wrapped item each time it is read.
 */
namespace DocumentCreation.Helpers
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Basket.Types;
    using Extensions;

    public abstract class BasketDataItemAdapter<T> : IOrderDataItemAdapter where T : BasketItemDto
    {
        protected readonly T _basketItemDto;
        private readonly CultureInfo _cultureInfo;

        protected BasketDataItemAdapter(T basketItemDto, CultureInfo cultureInfo)
        {
            _basketItemDto = basketItemDto;
            _cultureInfo = cultureInfo;
        }

        public abstract string Description { get; }

        public string NetPrice => _basketItemDto.NetPrice.ToExpectedCurrencyFormat(_cultureInfo, _basketItemDto.Currency);

        /// <summary>
        /// A discounted price of zero or less gives an empty string instead of a formatted amount.
        /// </summary>
        public string DiscountedNetPrice => _basketItemDto.DiscountedNetPrice > 0M ? _basketItemDto.DiscountedNetPrice.ToExpectedCurrencyFormat(_cultureInfo, _basketItemDto.Currency) : "";

        public int Quantity => _basketItemDto.Quantity;

        /// <summary>
        /// Puts the article number in brackets before the name unless the name already begins with
        /// it: ArticleNumber "123" and Name "Door" give "[123] Door", while "[123] Door" stays as
        /// it is.
        /// </summary>
        public string Name =>
            !string.IsNullOrWhiteSpace(_basketItemDto.ArticleNumber) && !_basketItemDto.Name.StartsWith($"[{_basketItemDto.ArticleNumber}]")
                ? $"[{_basketItemDto.ArticleNumber}] {_basketItemDto.Name}"
                : _basketItemDto.Name;

        /// <summary>
        /// Builds new DiscountDto copies on each read, so changes to the returned list never reach
        /// the wrapped item.
        /// </summary>
        public List<DiscountDto> Discounts => _basketItemDto.Discounts
            .Select(discount => {
                var discountDto = new DiscountDto()
                {
                    Value = discount.Value,
                    Description = discount.Description,
                    ConditionType = discount.ConditionType
                };
                // Doorway-width discounts are shown with the opposite sign, so a value of 50
                // becomes -50.
                if (discount.ConditionType == ConditionType.ConditionTypesEnum.DoorwayWidth) { discountDto.Value = -discount.Value; }
                return discountDto;
            })
            .OrderBySequence(DocumentCreation.SortOrders.DiscountSortOrder, x => x.ConditionType)
            .ToList();
    }
}
