/*
 * Declares the shared header type; the generator accepts only its OrderDto and OfferDto subclasses
 * and refuses a plain BasketDto with NotSupportedException.
 */
using System;

namespace Basket.Types
{
    /// <summary>
    /// Header data shared by orders and offers.
    /// </summary>
    public class BasketDto
    {
        public decimal BasketDiscount { get; set; }
        public decimal BasketDiscountValue { get; set; }
        public decimal TotalSumOfPositions { get; set; }
        public decimal TotalNetPrice { get; set; }
        public decimal TotalGrossPrice { get; set; }
        public string Currency { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Program names the PDF file by this value followed by the configured PdfNameSuffix.
        /// </summary>
        public string Reference { get; set; }
        public string CustomerSapNumber { get; set; }
        public int SourceSystemUserId { get; set; }
        public bool DelayPeriodWaiver { get; set; }
        public AddressDto ShippingAddress { get; set; }
    }
}
