/*
 * Turns an item's detail entries into an ordered list of display lines for a generated document.
 * The extension methods are chained in a fixed order: drop entries without content, drop "Colour"
 * entries whose value is "0", append placeholder lines named in the product type's sorting
 * definition, append door-position lines, then sort by that same definition. Every step except the
 * two filters changes the given list in place and returns that same list.
 */
namespace DocumentCreation.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using Basket.Types;

    public static class OfferItemDetailsDtoExtensions
    {
        /// <summary>
        /// Product types treated as doors; matching ignores case, so "functionaldoor1leaf" also
        /// counts.
        /// </summary>
        private static readonly List<string> DoorTypes = new List<string> {
            "FunctionalStandardDoor",
            "FunctionalDoor1Leaf",
            "FunctionalDoor1Leaf_premioplano",
            "FunctionalDoor1Leaf_premiovario",
            "FunctionalDoor2Leaf",
            "FunctionalDoor2Leaf_premioplano",
            "FunctionalDoor2Leaf_premiovario"
        };

        private const string DoorPositionKey = "DoorPosition";
        private const string DoorPositionContent = "Tür-Nr. / Standort:";

        public static List<OfferItemDetailDto> FilterOutEmptyDetails(
            this IEnumerable<OfferItemDetailDto> offerItemDetailDtos)
        {
            // A null sequence gives null rather than an empty list.
            return offerItemDetailDtos?.Where(x => !string.IsNullOrEmpty(x.Content)).ToList();
        }

        public static List<OfferItemDetailDto> FilterOutDetailsByTypeAndValue(
            this IEnumerable<OfferItemDetailDto> offerItemDetails)
        {
            var listOfTypesToOmit = new[]
            {
                new { Key = "Colour", Value = "0"}
            };
            // Anonymous types with the same member names and types share one type whose equality
            // compares members by value, so a detail with Key "Colour" and Value "0" is dropped.
            return offerItemDetails?.Where(x => !listOfTypesToOmit.Contains(new { x.Key, x.Value })).ToList();
        }

        public static List<OfferItemDetailDto> AddEmptyLines(this List<OfferItemDetailDto> offerItemDetailDtos,
            string productType)
        {
            // With no sorting definition for the product type, no placeholders are added and the
            // list is returned as is.
            List<string> sortingDefinition = Helpers.BasketItemDetailDtoComparer.GetSortingDefinition(productType);
            return sortingDefinition.Any()
                ? AddEmptyLines(offerItemDetailDtos, sortingDefinition)
                : offerItemDetailDtos;
        }

        public static List<OfferItemDetailDto> AddEmptyLines(this List<OfferItemDetailDto> offerItemDetailDtos,
            List<string> sortingDefinition)
        {
            // Each definition entry starting with "emptyLine" becomes a detail with that key and
            // no Content, so after joining it shows as a blank line; for example, "emptyLine1"
            // turns into an empty segment between two "<br/>".
            IEnumerable<string> emptyLines = sortingDefinition.Where(x => x.StartsWith("emptyLine"));
            offerItemDetailDtos.AddRange(emptyLines.Select(key => new OfferItemDetailDto { Key = key }));
            return offerItemDetailDtos;
        }

        public static List<OfferItemDetailDto> SortDetails(this List<OfferItemDetailDto> offerItemDetailDtos,
            string productType)
        {
            List<string> sortingDefinition = Helpers.BasketItemDetailDtoComparer.GetSortingDefinition(productType);

            if (!sortingDefinition.Any())
            {
                return offerItemDetailDtos;
            }

            // This loop only logs keys that the definition lacks; it does not change the list.
            foreach (var offerItemDetailDto in offerItemDetailDtos.Where(offerItemDetailDto => sortingDefinition.FindIndex(i => i == offerItemDetailDto.Key) == -1))
            {
                Serilog.Log.Information(
                    $"Sorting definition for product type '{productType}' -> key '{offerItemDetailDto.Key}' not found. Sorting to the end of the list!");
            }

            var basketItemDetailDtoComparer = new Helpers.BasketItemDetailDtoComparer(sortingDefinition);
            // Sorts in place with a comparer built from the same definition used for the log check
            // above.
            offerItemDetailDtos.InsertionSort(basketItemDetailDtoComparer.Compare);
            
            return offerItemDetailDtos;
        }

        private static bool IsADoor(this OfferItemDto @this)
        {
            return DoorTypes.Contains(@this.ProductType, System.StringComparer.InvariantCultureIgnoreCase);
        }

        public static List<OfferItemDetailDto> InsertDoorPositions(
            this List<OfferItemDetailDto> offerItemDetailDtos, OfferItemDto offerItem)
        {
            // Returns unchanged unless the item is a door with at least one position; for a
            // non-door item the check stops before reading DoorPositions, so a null array there is
            // never touched.
            if (!(offerItem.IsADoor() && offerItem.DoorPositions != null) || offerItem.DoorPositions.Length <= 0)
                return offerItemDetailDtos;

            // The heading goes in first and shares its key with the numbered lines that follow,
            // and all of them are then placed by SortDetails.
            offerItemDetailDtos.Add(new OfferItemDetailDto {Key = DoorPositionKey, Content = DoorPositionContent});
            
            for (int i = 0; i < offerItem.DoorPositions?.Length; i++)
            {
                // Numbering starts at 1, so positions ["A", "B"] give "# 1 > A" and "# 2 > B".
                offerItemDetailDtos.Add(new OfferItemDetailDto {Key = DoorPositionKey, Content = $"# {i+1} > {offerItem.DoorPositions[i]}"});
            }

            return offerItemDetailDtos;
        }
    }
}
