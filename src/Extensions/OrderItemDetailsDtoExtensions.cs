/*
 * Extension methods that prepare an order item's list of detail entries for a document. The two
 * filters return a new list, or null when given null. The other methods change the list they are
 * given and return that same instance, so calls can be chained. A product type's sorting
 * definition, taken from BasketItemDetailDtoComparer, decides which separator entries are appended
 * and how entries are ordered. Door items also get a heading entry and one numbered line per door
 * position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Basket.Types;
using Serilog;

namespace DocumentCreation.Extensions
{
    public static class OrderItemDetailsDtoExtensions
    {
        public static List<OrderItemDetailDto> FilterOutEmptyDetails(this IEnumerable<OrderItemDetailDto> orderItemDetailDtos)
        {
            // Entries whose Content is null or empty are removed.
            return orderItemDetailDtos?.Where(x => !string.IsNullOrEmpty(x.Content)).ToList();
        }

        public static List<OrderItemDetailDto> FilterOutDetailsByTypeAndValue(this IEnumerable<OrderItemDetailDto> orderItemDetails)
        {
            var listOfTypesToOmit = new[]
            {
                (key: "Colour", value: "0")
            };

            // An entry is removed only when both Key equals "Colour" and Value equals "0", because
            // tuple equality compares each element in turn; the tuple element names play no part.
            return orderItemDetails?.Where(x => !listOfTypesToOmit.Contains((x.Key, x.Value))).ToList();
        }

        public static List<OrderItemDetailDto> AddEmptyLines(this List<OrderItemDetailDto> orderItemDetailDtos, string productType)
        {
            var sortingDefinition = Helpers.BasketItemDetailDtoComparer.GetSortingDefinition(productType);

            // With an empty definition the input comes back untouched; otherwise separators are
            // appended to the same list.
            return sortingDefinition.Any() ? orderItemDetailDtos.AddEmptyLines(sortingDefinition) : orderItemDetailDtos;
        }

        public static List<OrderItemDetailDto> AddEmptyLines(this List<OrderItemDetailDto> orderItemDetailDtos, List<string> sortingDefinition)
        {
            // For a definition ["Width", "emptyLine1", "Height", "emptyLine2"], two entries are
            // appended with only Key set, "emptyLine1" and "emptyLine2".
            var emptySeparatorKeys = sortingDefinition.Where(x => x.StartsWith("emptyLine"));
            orderItemDetailDtos.AddRange(emptySeparatorKeys.Select(key => new OrderItemDetailDto { Key = key }));

            return orderItemDetailDtos;
        }

        public static List<OrderItemDetailDto> SortDetails(
            this List<OrderItemDetailDto> orderItemDetailDtos,
            string productType)
        {
            var sortingDefinition = Helpers.BasketItemDetailDtoComparer.GetSortingDefinition(productType);

            if (!sortingDefinition.Any())
            {
                return orderItemDetailDtos;
            }

            // Keys missing from the definition are only logged here; nothing is removed from the
            // list.
            foreach (var orderItemDetailDto in orderItemDetailDtos.Where(
                orderItemDetailDto => sortingDefinition.FindIndex(i => i == orderItemDetailDto.Key) == -1))
            {
                Log.Information(
                    $"Sorting definition for product type '{productType}' -> key '{orderItemDetailDto.Key}' not found. Sorting to the end of the list!");
            }

            var comparer = new Helpers.BasketItemDetailDtoComparer(sortingDefinition);
            // Sorts the list in place using the comparer's ordering.
            orderItemDetailDtos.InsertionSort(comparer.Compare);

            return orderItemDetailDtos;
        }

        private static readonly List<string> DoorTypes = new List<string>
        {
            "FunctionalStandardDoor",
            "FunctionalDoor1Leaf",
            "FunctionalDoor1Leaf_premioplano",
            "FunctionalDoor1Leaf_premiovario",
            "FunctionalDoor2Leaf",
            "FunctionalDoor2Leaf_premioplano",
            "FunctionalDoor2Leaf_premiovario"
        };

        private static bool IsADoor(this OrderItemDto @this)
        {
            return DoorTypes.Contains(@this.ProductType, StringComparer.InvariantCultureIgnoreCase);
        }

        private const string DoorPositionKey = "DoorPosition";
        private const string DoorPositionContent = "Tür-Nr. / Standort:";

        public static List<OrderItemDetailDto> InsertDoorPositions(this List<OrderItemDetailDto> orderItemDetailDtos, OrderItemDto orderItem)
        {
            // Only a product type in DoorTypes (case-insensitive) with at least one door position
            // gets the heading and position lines.
            if (!orderItem.IsADoor() || orderItem.DoorPositions == null ||  orderItem.DoorPositions.Length == 0)
            {
                return orderItemDetailDtos;
            }

            orderItemDetailDtos.Add(new OrderItemDetailDto
            {
                Key = DoorPositionKey,
                Content = DoorPositionContent
            });

            // Numbering starts at 1, so positions ["A", "B"] become "# 1 > A" and "# 2 > B". Every
            // line shares the heading's Key.
            for (var x = 0; x < orderItem.DoorPositions?.Length; x++)
            {
                orderItemDetailDtos.Add(new OrderItemDetailDto
                {
                    Key = DoorPositionKey,
                    Content = $"# {x + 1} > {orderItem.DoorPositions[x]}",
                });
            }

            return orderItemDetailDtos;
        }
    }
}
