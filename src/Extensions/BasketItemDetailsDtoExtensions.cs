/*
 * Extension methods that order and filter lists of basket item detail entries. SortDetails gets a
 * key order from BasketItemDetailDtoComparer, logs the keys that order does not contain, and sorts
 * the list in place. The two filters build new lists and return null when given null.
 */
using Basket.Types;
using DocumentCreation.Helpers;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DocumentCreation.Extensions
{
    public static class BasketItemDetailsDtoExtensions
    {
        public static List<T> SortDetails<T>(this List<T> details, string productType, BasketDataItemAdapterTarget target, bool isCompanyEmail = false) where T : BasketItemDetailDto
        {
            // For a company e-mail the definition also depends on the target; in every other case
            // it depends only on the product type.
            var sortingDefinition = isCompanyEmail ? Helpers.BasketItemDetailDtoComparer.GetSortingDefinitionForCompany(productType, target) : Helpers.BasketItemDetailDtoComparer.GetSortingDefinition(productType);

            if (!sortingDefinition.Any())
                return details;

            foreach (var x in details.Where(x => sortingDefinition.FindIndex(i => i == x.Key) == -1))
            {
                Log.Information($"Sorting definition for product type '{productType}' -> key '{x.Key}' not found. Sorting to the end of the list!");
            }

            var comparerForSortingDefinitions = new Helpers.BasketItemDetailDtoComparer(sortingDefinition);
            // Sorts the same list instance, so the returned list is the argument itself, and
            // equal-ranked entries keep their original order.
            details.InsertionSort(comparerForSortingDefinitions.Compare);
            return details;
        }

        public static List<T> FilterOutEmptyDetails<T>(this IEnumerable<T> details) where T : BasketItemDetailDto
        {
            if (details == null)
            {
                return null;
            }

            return details.Where(x => !string.IsNullOrEmpty(x.Content)).ToList();
        }

        public static List<T> FilterOutDetailsByTypeAndValue<T>(this IEnumerable<T> details) where T : BasketItemDetailDto
        {
            var listOfTypesToOmit = new[] { new { Key = "Colour", Value = "0" }, new { Key = "leftDoubling", Value = "Keine Auswahl mm" },
                new { Key = "rightDoubling", Value = "Keine Auswahl mm" }, new { Key = "upperDoubling", Value = "Keine Auswahl mm" } };

            if (details == null)
            {
                return null;
            }

            // Anonymous types compare by value, so an entry is dropped only when both Key and
            // Value match a listed pair exactly, e.g. Key "Colour" with Value "0".
            return details.Where(x => !listOfTypesToOmit.Contains(new { Key = x.Key, Value = x.Value })).ToList();
        }
    }
}
