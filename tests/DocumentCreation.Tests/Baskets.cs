/*
 * Builds the shared test data: an order and an offer that share one header, one accessory and one
 * door, plus a generator whose default culture is de-DE. Door, Accessory, Header and the detail
 * list are generic, so the same values fill both the order and the offer types and the tests can
 * compare their output line for line.
 */
using System;
using System.Collections.Generic;
using Basket.Types;
using DocumentCreation.ToHtml;
using Microsoft.Extensions.Options;
using static Basket.Types.ConditionType;

namespace DocumentCreation.Tests
{
    /// <summary>
    /// An order and an offer of two items each: a door listed second but with the lower Index, and
    /// an accessory.
    /// </summary>
    internal static class Baskets
    {
        internal static BasketHtmlGenerator Generator() =>
            new BasketHtmlGenerator(Options.Create(new BasketPdfConfiguration { DefaultCulture = "de-DE" }));

        /// <summary>
        /// The accessory is listed first but carries Index 2, so the door with Index 1 must come
        /// first in the generated model.
        /// </summary>
        internal static OrderDto Order() => Header(new OrderDto
        {
            OrderComment = "Call first",
            Items = { Accessory(new OrderItemDto()), Door(new OrderItemDto { Details = DoorDetails<OrderItemDetailDto>() }) }
        });

        internal static OfferDto Offer() => Header(new OfferDto
        {
            OfferComment = "Valid for a month",
            Items = { Accessory(new OfferItemDto { IsAlternative = true }), Door(new OfferItemDto { Details = DoorDetails<OfferItemDetailDto>() }) }
        });

        /// <summary>
        /// TotalNetPrice 2469 is 2 × 1234.5 and differs from DiscountedNetPrice 2400, so a test can
        /// tell which field a model shows; the discounts are listed DF1 first so the reordering to
        /// DIC first can be seen.
        /// </summary>
        internal static T Door<T>(T item) where T : BasketItemDto
        {
            item.Index = 1;
            item.Name = "Door";
            item.ArticleNumber = "FD1";
            item.ProductType = "FunctionalDoor1Leaf";
            item.Quantity = 2;
            item.Currency = "EUR";
            item.NetPrice = 1234.5M;
            item.TotalNetPrice = 2469M;
            item.DiscountedNetPrice = 2400M;
            item.BasePrice = 1000M;
            item.DoorPositions = new[] { "EG Flur", "OG Büro" };
            item.Discounts = new List<DiscountDto>
            {
                new DiscountDto { Value = 2, Description = "Action", ConditionType = ConditionTypesEnum.DF1 },
                new DiscountDto { Value = 3, Description = "Customer", ConditionType = ConditionTypesEnum.DIC }
            };
            return item;
        }

        /// <summary>
        /// The Colour line with value "0" and the Note line with empty content are expected to
        /// disappear, and this list order is not the output order.
        /// </summary>
        internal static List<T> DoorDetails<T>() where T : BasketItemDetailDto, new() => new List<T>
        {
            new T { Key = "LockFunction", Value = "PZ", Content = "Lock: PZ", Price = 35M },
            new T { Key = "Colour", Value = "0", Content = "Colour: none" },
            new T { Key = "Note", Value = "", Content = "" },
            new T { Key = "DoorModelSelectionInfo", Value = "T30", Content = "Model: T30" },
            new T { Key = "CoordinatingSize", Value = "1000", Content = "Size: 1000", Price = 31M }
        };

        /// <summary>
        /// DiscountedNetPrice and BasePrice stay zero, which the order model shows as empty
        /// strings.
        /// </summary>
        private static T Accessory<T>(T item) where T : BasketItemDto
        {
            item.Index = 2;
            item.Name = "[4711] Stopper";
            item.ArticleNumber = "4711";
            item.ProductType = "Accessory";
            item.Quantity = 4;
            item.Currency = "EUR";
            item.NetPrice = 12.5M;
            return item;
        }

        /// <summary>
        /// TotalNetPrice 1234.5 comes out as "1.234,50 EUR" and the date as "01.12.2026 14:30" in
        /// the German model.
        /// </summary>
        private static T Header<T>(T basket) where T : BasketDto
        {
            basket.Currency = "EUR";
            basket.Date = new DateTime(2026, 12, 1, 14, 30, 0);
            basket.Reference = "North";
            basket.BasketDiscount = 2.5M;
            basket.TotalNetPrice = 1234.5M;
            basket.ShippingAddress = new AddressDto { LastName = "Müller", PostCode = "80331", City = "München" };
            return basket;
        }
    }
}
