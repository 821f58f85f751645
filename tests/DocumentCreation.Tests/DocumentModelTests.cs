/*
 * Checks how baskets become document models: GetPdfModel for whole orders and offers, the item
 * adapters for PDF, e-mail and HTML targets, and the extension steps that filter, pad, add door
 * positions to and sort an item's detail lines. Expected door descriptions come from DoorLines and
 * AroundTheLock, so a change in spacer counts or in the door position heading shows up in several
 * tests at once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Basket.Types;
using DocumentCreation.Dto;
using DocumentCreation.Extensions;
using DocumentCreation.Helpers;
using DocumentCreation.ToHtml;
using Microsoft.Extensions.Options;
using Xunit;
using static Basket.Types.ConditionType;

namespace DocumentCreation.Tests
{
    public class DocumentModelTests
    {
        /// <summary>
        /// Size and model come first, then the German door position heading and one line per
        /// position, numbered from 1 in the form "# n &gt; position".
        /// </summary>
        private static readonly string[] DoorLines = AroundTheLock(new[] { "Size: 1000", "Model: T30", "Tür-Nr. / Standort:", "# 1 > EG Flur", "# 2 > OG Büro" }, "Lock: PZ").ToArray();

        /// <summary>A door's description: spacer lines stand at their emptyLine slots, three before the lock and seven after it.</summary>
        private static IEnumerable<string> AroundTheLock(IEnumerable<string> before, string lockLine) =>
            before.Concat(Enumerable.Repeat("", 3)).Append(lockLine).Concat(Enumerable.Repeat("", 7));

        [Fact]
        public void OrderBecomesPdfModelWithFormattedHeaderAndItemsInIndexOrder()
        {
            var model = Assert.IsType<OrderPdfData>(Baskets.Generator().GetPdfModel(Baskets.Order(), "de"));

            // Prices use German grouping and a decimal comma with the currency appended, while the
            // basket discount 2.5 keeps its dot.
            Assert.Equal(("1.234,50 EUR", "2.5", "01.12.2026 14:30"), (model.TotalNetPrice, model.Discount, model.Date));
            Assert.Equal(("Müller", "80331", "München", "North", "Call first"), (model.LastName, model.Code, model.City, model.Commission, model.Comment));
            // The door, listed second but with Index 1, is expected first.
            var door = model.Items.First();
            var stopper = model.Items.Last();
            // The door's name gets its article number in brackets in front; the stopper's name
            // already starts with "[4711]" and is expected unchanged, not prefixed twice.
            Assert.Equal(("[FD1] Door", "[4711] Stopper"), (door.Name, stopper.Name));
            Assert.Equal(DoorLines, door.Description.Select(line => line.Text));
            // Only the size and lock lines carry prices; the model line, the door position lines
            // and the spacers have empty prices.
            Assert.Equal(AroundTheLock(new[] { "31,00 EUR", "", "", "", "" }, "35,00 EUR"), door.Description.Select(line => line.Price));
            // In this PDF model DiscountedNetPrice carries the item's TotalNetPrice 2469, whereas
            // the HTML adapter in a later test carries DiscountedNetPrice 2400.
            Assert.Equal(("1.234,50 EUR", "2.469,00 EUR", "1.000,00 EUR"), (door.NetPrice, door.DiscountedNetPrice, door.BasicPrice));
            Assert.Equal(("", ""), (stopper.DiscountedNetPrice, stopper.BasicPrice));
            // The door's discounts arrive as DF1 then DIC but are expected as DIC then DF1.
            Assert.Equal(new[] { ConditionTypesEnum.DIC, ConditionTypesEnum.DF1 }, door.Discounts.Select(discount => discount.ConditionType));
        }

        [Fact]
        public void OfferBecomesPdfModelWithAlternativeItems()
        {
            var model = Assert.IsType<OfferPdfData>(Baskets.Generator().GetPdfModel(Baskets.Offer(), "en"));

            Assert.Equal(("Valid for a month", "en"), (model.Comment, model.SelectedLanguage));
            // In index order the door is not an alternative and the accessory is.
            Assert.Equal(new[] { false, true }, model.Items.Select(item => item.IsAlternative));
            // With language "en" the description lines, German heading included, match the
            // order's.
            Assert.Equal(DoorLines, model.Items.First().Description.Select(line => line.Text));
        }

        [Fact]
        public void OtherBasketTypesAndUnknownCulturesAreRefused()
        {
            Assert.Throws<NotSupportedException>(() => Baskets.Generator().GetPdfModel(new BasketDto(), "de"));
            // The culture is resolved in the constructor, so a bad DefaultCulture fails before any
            // model is built.
            Assert.Throws<CultureNotFoundException>(() => new BasketHtmlGenerator(Options.Create(new BasketPdfConfiguration { DefaultCulture = "no culture" })));
        }

        [Fact]
        public void CompanyDocumentsSortByTheTableOfTheirTarget()
        {
            var details = new[] { ("Operator", "Operator: manual"), ("CoordinatingSize", "Size: 2500") };
            var order = new OrderItemDto { ProductType = "Iso20", Name = "Gate", Details = details.Select(d => new OrderItemDetailDto { Key = d.Item1, Content = d.Item2 }).ToList() };
            var offer = new OfferItemDto { ProductType = "Iso20", Name = "Gate", Details = details.Select(d => new OfferItemDetailDto { Key = d.Item1, Content = d.Item2 }).ToList() };

            var pdf = new OrderItemDataAdapter(order, CultureInfo.InvariantCulture, BasketDataItemAdapterTarget.Pdf, isCompanyEmail: true);
            var email = new OfferItemDataAdapter(offer, CultureInfo.InvariantCulture, BasketDataItemAdapterTarget.Email, isCompanyEmail: true);
            // Casting 2 gives a target the adapter refuses; construction still succeeds, and the
            // exception comes only once Description is enumerated.
            var unknownTarget = new OrderItemDataAdapter(order, CultureInfo.InvariantCulture, (BasketDataItemAdapterTarget)2, isCompanyEmail: true);

            // For PDF the size line moves ahead of the operator; for e-mail the operator stays
            // first.
            Assert.Equal(new[] { "Size: 2500", "Operator: manual" }, pdf.Description.Select(line => line.Text));
            Assert.Equal(new[] { "Operator: manual", "Size: 2500" }, email.Description.Select(line => line.Text));
            Assert.Throws<ArgumentOutOfRangeException>(() => unknownTarget.Description.ToList());
        }

        [Fact]
        public void OrderItemForHtmlJoinsDescriptionLinesWithBreaksAndKeepsListedDiscounts()
        {
            var item = Baskets.Door(new OrderItemDto { Details = Baskets.DoorDetails<OrderItemDetailDto>() });
            // A DoorwayWidth entry is added to show that the adapter keeps only DIC and DF1.
            item.Discounts.Add(new DiscountDto { Value = 50, ConditionType = ConditionTypesEnum.DoorwayWidth });
            IOrderDataItemAdapter adapter = new OrderDataItemAdapterDtoAdapter(item, new CultureInfo("de-DE"));

            // The HTML adapter joins the lines into one string with "<br/>" after each, so
            // splitting leaves one trailing empty part.
            Assert.Equal(DoorLines.Append(""), adapter.Description.Split("<br/>"));
            Assert.Equal(("[FD1] Door", "1.234,50 EUR", "2.400,00 EUR", 2), (adapter.Name, adapter.NetPrice, adapter.DiscountedNetPrice, adapter.Quantity));
            Assert.Equal(new[] { ConditionTypesEnum.DIC, ConditionTypesEnum.DF1 }, adapter.Discounts.Select(discount => discount.ConditionType));
        }

        [Fact]
        public void OfferItemDetailStepsFilterAddSpacersAndDoorPositionsThenSort()
        {
            var item = Baskets.Door(new OfferItemDto { Details = Baskets.DoorDetails<OfferItemDetailDto>() });

            // Sorting runs last, so the inserted DoorPosition lines and emptyLine spacers are
            // placed by the sort table together with the real details.
            var details = item.Details
                .FilterOutEmptyDetails()
                .FilterOutDetailsByTypeAndValue()
                .AddEmptyLines(item.ProductType)
                .InsertDoorPositions(item)
                .SortDetails(item.ProductType);

            // The three DoorPosition keys are the heading and two positions; emptyLine1 to 3
            // precede the lock and emptyLine4 to 10 follow it.
            var expectedKeys = new[] { "CoordinatingSize", "DoorModelSelectionInfo", "DoorPosition", "DoorPosition", "DoorPosition", "emptyLine1", "emptyLine2", "emptyLine3", "LockFunction" }
                .Concat(Enumerable.Range(4, 7).Select(n => $"emptyLine{n}"));
            Assert.Equal(expectedKeys, details.Select(detail => detail.Key));
            // Index 4 is the second position: 0 is size, 1 model, 2 heading, 3 the first position.
            Assert.Equal("# 2 > OG Büro", details[4].Content);
        }

        [Fact]
        public void UnknownKeysGoLastInTheirOwnOrderAndUnknownProductTypesStayUnsorted()
        {
            OrderItemDataAdapter Adapter(string productType) => new OrderItemDataAdapter(new OrderItemDto
            {
                ProductType = productType,
                Name = "Item",
                DoorPositions = new[] { "EG" },
                Details = new[] { "Zeta", "LockFunction", "Alpha", "CoordinatingSize" }.Select(key => new OrderItemDetailDto { Key = key, Content = key }).ToList()
            }, CultureInfo.InvariantCulture, BasketDataItemAdapterTarget.Pdf);

            // For a door, the keys Zeta and Alpha follow the known ones in input order, not
            // alphabetical order.
            Assert.Equal(AroundTheLock(new[] { "CoordinatingSize", "Tür-Nr. / Standort:", "# 1 > EG" }, "LockFunction").Append("Zeta").Append("Alpha"), Adapter("FunctionalDoor1Leaf").Description.Select(line => line.Text));
            // An accessory keeps input order and gets neither spacers nor door position lines,
            // though DoorPositions is set.
            Assert.Equal(new[] { "Zeta", "LockFunction", "Alpha", "CoordinatingSize" }, Adapter("Accessory").Description.Select(line => line.Text));
            var unlisted = new OrderItemDetailDto { Key = "Zeta" };
            // Two comparers of the same name, one in Helpers and one in DocumentCreation, both
            // treat a key missing from their list as equal to itself.
            Assert.Equal((0, 0), (new Helpers.BasketItemDetailDtoComparer(new[] { "Alpha" }).Compare(unlisted, unlisted), new DocumentCreation.BasketItemDetailDtoComparer(new[] { "Alpha" }).Compare(unlisted, unlisted)));
        }
    }
}
