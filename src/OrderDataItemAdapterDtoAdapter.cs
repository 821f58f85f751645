/*
 * Adapts an order item for document creation, with the same price, name and discount rules as the
 * basket adapter. Description runs the item's details through the OfferItemDetailsDtoExtensions
 * chain and joins the resulting contents into one HTML fragment.
 */
namespace DocumentCreation
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Basket.Types;
    using Extensions;
    using Serilog;

    public class OrderDataItemAdapterDtoAdapter : IOrderDataItemAdapter
    {
        private readonly OrderItemDto _orderItemDto;
        private readonly CultureInfo _cultureInfo;

        public OrderDataItemAdapterDtoAdapter(OrderItemDto orderItemDto, CultureInfo cultureInfo)
        {
            _orderItemDto = orderItemDto;
            _cultureInfo = cultureInfo;
        }
        
        /// <summary>
        /// The order of the steps matters. Filtering comes first, so the placeholder lines added
        /// next have no Content and still survive. Door positions are added before sorting, so the
        /// sorting definition places them. Each line, including blank placeholders, is followed by
        /// "&lt;br/&gt;": contents "A", null and "B" give "A&lt;br/&gt;&lt;br/&gt;B&lt;br/&gt;".
        /// </summary>
        public string Description => 
            string.Join("<br/>",
                _orderItemDto.Details
                    .FilterOutEmptyDetails()
                    .FilterOutDetailsByTypeAndValue()
                    .AddEmptyLines(_orderItemDto.ProductType)
                    .InsertDoorPositions(_orderItemDto)
                    .SortDetails(_orderItemDto.ProductType)
                    .Select(x => x.Content))
            +"<br/>";

        public string NetPrice => _orderItemDto.NetPrice.ToExpectedCurrencyFormat(_cultureInfo, _orderItemDto.Currency);

        /// <summary>
        /// Zero or negative discounted prices show as an empty string.
        /// </summary>
        public string DiscountedNetPrice => _orderItemDto.DiscountedNetPrice > 0M ? _orderItemDto.DiscountedNetPrice.ToExpectedCurrencyFormat(_cultureInfo, _orderItemDto.Currency) : "";

        public int Quantity => _orderItemDto.Quantity;

        /// <summary>
        /// Adds the bracketed article number unless the name already starts with it.
        /// </summary>
        public string Name =>
            !string.IsNullOrWhiteSpace(_orderItemDto.ArticleNumber) && !_orderItemDto.Name.StartsWith($"[{_orderItemDto.ArticleNumber}]")
                ? $"[{_orderItemDto.ArticleNumber}] {_orderItemDto.Name}"
                : _orderItemDto.Name;

        public List<DiscountDto> Discounts => _orderItemDto.Discounts
            .Select(discount =>
            {
                var discountDto = new DiscountDto()
                {
                    Value = discount.Value,
                    Description = discount.Description,
                    ConditionType = discount.ConditionType
                };
                // Doorway-width discounts are shown negated here as well, so that order documents
                // match basket documents.
                if (discount.ConditionType == ConditionType.ConditionTypesEnum.DoorwayWidth) { discountDto.Value = -discount.Value; }
                return discountDto;
            })
            .OrderBySequence(SortOrders.DiscountSortOrder, x => x.ConditionType)
            .ToList();
    }
}
