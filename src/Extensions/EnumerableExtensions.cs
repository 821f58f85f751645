/*
 * Converts order and offer DTOs into PDF data objects and adds two generic sequence helpers. Both
 * ToBasketPdfData overloads fill the shared header through CreateBasketPdfData. Each then sets its
 * own comment and a lazily built item sequence, sorted by Index, with every item wrapped in an
 * adapter for the PDF target. OrderBySequence reorders items by an external id list, and
 * InsertionSort sorts a list in place with a comparison the caller supplies.
 */
using DocumentCreation.Dto;
using DocumentCreation.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DocumentCreation.Extensions
{
    internal static class BasketDtoExtensions
    {
        internal static OrderPdfData ToBasketPdfData(this Basket.Types.OrderDto orderDto, CultureInfo cultureInfo, string selectedLanguage)
        {
            OrderPdfData orderData = CreateBasketPdfData<OrderPdfData>(orderDto, cultureInfo, selectedLanguage);
            orderData.Comment = orderDto.OrderComment;
            // The query is deferred: the ordering and the adapter creation run each time Items is
            // enumerated, against the DTO's item list as it is at that moment.
            orderData.Items = orderDto.Items
                .OrderBy(i => i.Index)
                .Select(i => new OrderItemDataAdapter(i, cultureInfo, BasketDataItemAdapterTarget.Pdf));

            return orderData;
        }

        internal static OfferPdfData ToBasketPdfData(this Basket.Types.OfferDto offerDto, CultureInfo cultureInfo, string selectedLanguage)
        {
            OfferPdfData offerData = CreateBasketPdfData<OfferPdfData>(offerDto, cultureInfo, selectedLanguage);
            offerData.Comment = offerDto.OfferComment;
            offerData.Items = offerDto.Items
                .OrderBy(i => i.Index)
                .Select(i => new OfferItemDataAdapter(i, cultureInfo, BasketDataItemAdapterTarget.Pdf));

            return offerData;
        }

        private static TPdfData CreateBasketPdfData<TPdfData>(Basket.Types.BasketDto basketDto, CultureInfo cultureInfo, string selectedLanguage) where TPdfData : BasketPdfData, new()
        {
            // Discount is formatted with the invariant culture, so its separators never change
            // with the caller. The amounts go through ToExpectedCurrencyFormat with the caller's
            // culture and the basket currency. The date uses a fixed day.month.year hour:minute
            // pattern.
            return new TPdfData
            {
                Discount = basketDto.BasketDiscount.ToString(CultureInfo.InvariantCulture),
                DiscountValue = basketDto.BasketDiscountValue.ToExpectedCurrencyFormat(cultureInfo, basketDto.Currency),

                TotalSumOfPositions = basketDto.TotalSumOfPositions.ToExpectedCurrencyFormat(cultureInfo, basketDto.Currency),
                TotalNetPrice = basketDto.TotalNetPrice.ToExpectedCurrencyFormat(cultureInfo, basketDto.Currency),
                TotalGrossPrice = basketDto.TotalGrossPrice.ToExpectedCurrencyFormat(cultureInfo, basketDto.Currency),

                Title = basketDto.ShippingAddress.Title,
                FirstName = basketDto.ShippingAddress.FirstName,
                LastName = basketDto.ShippingAddress.LastName,
                Date = basketDto.Date.ToString("dd.MM.yyyy HH:mm"),
                Commission = basketDto.Reference,
                CompanyName = basketDto.ShippingAddress.CompanyName,
                Street = basketDto.ShippingAddress.Street,
                HouseNumber = basketDto.ShippingAddress.HouseNumber,
                Code = basketDto.ShippingAddress.PostCode,
                City = basketDto.ShippingAddress.City,
                Country = basketDto.ShippingAddress.Country,
                Phone = basketDto.ShippingAddress.Phone,

                CustomerSapNumber = basketDto.CustomerSapNumber,
                SourceSystemUserId = basketDto.SourceSystemUserId,
                DelayPeriodWaiver = basketDto.DelayPeriodWaiver,
                SelectedLanguage = selectedLanguage
            };
        }
    }

    public static class EnumerableExtensions
    {
        /// <summary>
        /// Yields items in the order their ids appear in order. Items whose id is absent from order
        /// are dropped, and items that share an id come out together in source order. Example:
        /// order [3,1] over items with ids 1, 2 and 3 yields item 3, then item 1. The lookup is
        /// built on the first enumeration, not when the method is called.
        /// </summary>
        public static IEnumerable<T> OrderBySequence<T, TId>(this IEnumerable<T> source, IEnumerable<TId> order, Func<T, TId> idSelector)
        {
            var lookup = source.ToLookup(idSelector, t => t);
            foreach (var id in order)
            {
                foreach (var item in lookup[id])
                {
                    yield return item;
                }
            }
        }

        public static void InsertionSort<T>(this IList<T> keys, Comparison<T> comparer)
        {
            // last is the highest index. Each pass inserts element index+1 into the already sorted
            // prefix keys[0..index], so empty lists and one-element lists are left untouched.
            int last = keys.Count - 1;
            for (int index = 0; index < last; index++)
            {
                int position = index;
                T current = keys[index + 1];
                // Shifts larger elements one place to the right; the strict < 0 test stops at
                // equal elements, which keeps the sort stable.
                while (position >= 0 && comparer(current, keys[position]) < 0)
                {
                    keys[position + 1] = keys[position];
                    position--;
                }
                keys[position + 1] = current;
            }
        }
    }
}
