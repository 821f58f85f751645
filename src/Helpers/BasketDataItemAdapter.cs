/*
 * Turns a basket item DTO into strings and lists that a PDF template can print. The Description
 * getter filters the item's details with extension methods and adds empty-line placeholders named
 * by the sorting definition. For door product types it also adds door position lines. It then
 * sorts with SortDetails, drops whitespace-only content and formats prices with the given culture
 * and the item's currency. Other getters format the net, discounted and base prices, prefix the
 * name with the article number, and negate surcharges before ordering the discounts. Subclasses
 * fix the item and detail types and may override how detail objects are created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Basket.Types;
using DocumentCreation.Extensions;

namespace DocumentCreation.Helpers
{
    /// <summary>
    /// One printed row of an item's description, holding its text and, when the price is nonzero,
    /// its formatted price.
    /// </summary>
    public class BasketDataItemDetailsAdapter
    {
        public string Text { get; set; }

        public string Price { get; set; }
    }

    /// <summary>
    /// This class is an Adapter/Translator that makes the basket item DTOs digestible for the PDF generation, 
    /// it also adds some logic such as empty lines, door positions and sorting of the details.
    /// </summary>
    public abstract class BasketDataItemAdapter<T, TDetail> : IBasketDataItemAdapter
        where T : BasketItemDto where TDetail : BasketItemDetailDto, new()
    {
        /// <summary>
        /// Product types that get door position lines; the item's ProductType is matched against
        /// these ignoring case.
        /// </summary>
        private readonly List<string> _doorTypes = new List<string>
        {
            "FunctionalStandardDoor",
            "FunctionalDoor1Leaf",
            "FunctionalDoor1Leaf_premioplano",
            "FunctionalDoor1Leaf_premiovario",
            "FunctionalDoor2Leaf",
            "FunctionalDoor2Leaf_premioplano",
            "FunctionalDoor2Leaf_premiovario"
        };

        private readonly CultureInfo _cultureInfo;
        private readonly BasketDataItemAdapterTarget _target;
        private readonly bool _isCompanyEmail;
        private const string DoorPositionKey = "DoorPosition";
        /// <summary>
        /// Heading row placed before the numbered positions; it shares DoorPositionKey with them so
        /// the sort treats them alike.
        /// </summary>
        private const string DoorPositionContent = "Tür-Nr. / Standort:";

        protected BasketDataItemAdapter(T basketItemDto, CultureInfo cultureInfo, BasketDataItemAdapterTarget target, bool isCompanyEmail)
        {
            BasketItemDto = basketItemDto;
            _cultureInfo = cultureInfo;
            _target = target;
            _isCompanyEmail = isCompanyEmail;
        }

        protected T BasketItemDto { get; }

        /// <summary>
        /// Each read rebuilds the rows from BasketItemDto.Details, and the result is lazy, so the
        /// formatting runs again on every enumeration. A zero price becomes an empty string, and
        /// ":," in the content becomes ":".
        /// </summary>
        public IEnumerable<BasketDataItemDetailsAdapter> Description
        {
            get
            {
                // Cast throws InvalidCastException when ToList runs if a remaining detail is not a
                // TDetail.
                var details = BasketItemDto.Details
                    .FilterOutEmptyDetails()
                    .FilterOutDetailsByTypeAndValue()
                    .Cast<TDetail>().ToList();

                // Placeholders and door lines are appended before sorting so that SortDetails can
                // move them into place by key. Both helpers add to the same list and return it.
                details = AddEmptyLines(details, BasketItemDto.ProductType, _target, _isCompanyEmail);
                details = InsertDoorPositions(details).SortDetails(BasketItemDto.ProductType, _target, _isCompanyEmail);
                // Details with only whitespace are dropped here after sorting. The added empty-line
                // placeholders carry no content and stay as blank lines.
                return details.Where(detail => detail.Content == null || !string.IsNullOrWhiteSpace(detail.Content))
                .Select(id => new BasketDataItemDetailsAdapter
                {
                    Price = id.Price != decimal.Zero ? id.Price.ToExpectedCurrencyFormat(_cultureInfo, BasketItemDto.Currency) : string.Empty,
                    Text = id.Content?.Replace(":,", ":") ?? string.Empty
                });
            }
        }

        /// <summary>
        /// Always formatted, even when zero, unlike BasicPrice and DiscountedNetPrice.
        /// </summary>
        public string NetPrice => BasketItemDto.NetPrice.ToExpectedCurrencyFormat(_cultureInfo, BasketItemDto.Currency);

        /// <summary>
        /// Empty unless TotalNetPrice is positive, so a zero or negative total prints nothing.
        /// </summary>
        public string DiscountedNetPrice => BasketItemDto.TotalNetPrice > 0 ? BasketItemDto.TotalNetPrice.ToExpectedCurrencyFormat(_cultureInfo, BasketItemDto.Currency) : string.Empty;

        public int Quantity => BasketItemDto.Quantity;

        public string Name
        {
            get
            {
                // Example: ArticleNumber "A1" and Name "Door" give "[A1] Door"; a name that
                // already starts with "[A1]" is returned as is, so the prefix never doubles.
                if (!string.IsNullOrWhiteSpace(BasketItemDto.ArticleNumber) &&
                    BasketItemDto.Name.StartsWith($"[{BasketItemDto.ArticleNumber}]") == false)
                {
                    return $"[{BasketItemDto.ArticleNumber}] {BasketItemDto.Name}";
                }
                return BasketItemDto.Name;
            }
        }

        public string BasicPrice => BasketItemDto.BasePrice != 0M ? BasketItemDto.BasePrice.ToExpectedCurrencyFormat(_cultureInfo, BasketItemDto.Currency) : string.Empty;

        /// <summary>
        /// Builds a new DiscountDto for each discount and negates surcharge values, so a surcharge
        /// of 5 shows as -5. It then orders them by ConditionType following DiscountSortOrder. This
        /// is recomputed on every access.
        /// </summary>
        public List<DiscountDto> Discounts => BasketItemDto.Discounts.Select(discount =>
        {
            var discountDto = new DiscountDto
            {
                Value = discount.Value,
                Description = discount.Description,
                ConditionType = discount.ConditionType
            };

            if (discount.ConditionType == ConditionType.ConditionTypesEnum.Surcharge)
            {
                discountDto.Value = -discount.Value;
            }

            return discountDto;
        }).OrderBySequence(DocumentCreation.SortOrders.DiscountSortOrder, x => x.ConditionType).ToList();

        /// <summary>
        /// Hook for subclasses; by default it uses the parameterless constructor that the new()
        /// constraint guarantees.
        /// </summary>
        protected virtual TDetail CreateBasketItemDetailDto()
        {
            return new TDetail();
        }


        // adds functional door position fields, corresponding to the quantity of the functional door
        protected List<TDetail> InsertDoorPositions(List<TDetail> details)
        {
            var isDoorType = _doorTypes.Contains(BasketItemDto.ProductType, StringComparer.InvariantCultureIgnoreCase);

            // With no matching type, or no positions, the list comes back unchanged and without a
            // heading.
            if (!isDoorType || BasketItemDto.DoorPositions == null || BasketItemDto.DoorPositions.Length == 0)
            {
                return details;
            }

            var dto = CreateBasketItemDetailDto();
            dto.Key = DoorPositionKey;
            dto.Content = DoorPositionContent;
            details.Add(dto);

            // Example: positions ["A", "B"] add "# 1 > A" and "# 2 > B" after the heading.
            for (int index = 0; index < BasketItemDto.DoorPositions?.Length; index++)
            {
                dto = CreateBasketItemDetailDto();
                dto.Key = DoorPositionKey;
                dto.Content = $"# {index + 1} > {BasketItemDto.DoorPositions[index]}";
                details.Add(dto);
            }

            return details;
        }


        // adds any empty lines that should be added, as defined in the BasketItemDetailDtoComparer for the particular product type
        protected List<TDetail> AddEmptyLines(List<TDetail> details, string productType, BasketDataItemAdapterTarget target,
            bool isCompanyEmail = false)
        {
            // For company email the definition also depends on the target; otherwise only the
            // product type decides.
            var sortingDefinition = isCompanyEmail? 
                BasketItemDetailDtoComparer.GetSortingDefinitionForCompany(productType, target) : 
                BasketItemDetailDtoComparer.GetSortingDefinition(productType);
            
            if (!sortingDefinition.Any())
            {
                return details;
            }

            return AddEmptyLines(details, sortingDefinition);
        }

        protected List<TDetail> AddEmptyLines(List<TDetail> details, List<string> sortingDefinition)
        {
            // Each key starting with "emptyLine" gets one detail with that key and no Content set,
            // which the sort can then place.
            var emptyLines = sortingDefinition.Where(x => x.StartsWith("emptyLine"));
            details.AddRange(emptyLines.Select(key =>
            {
                TDetail detail = CreateBasketItemDetailDto();
                detail.Key = key;
                return detail;
            }));
            return details;
        }
    }
}
