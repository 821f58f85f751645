/*
 * Holds the header data, totals, shipping address and item list that order and offer PDF data
 * share. Money fields are stored as preformatted strings. Each subclass supplies its items through
 * ItemsInternal, so Items shows them as the common adapter interface without knowing the concrete
 * item type.
 */
using DocumentCreation.Helpers;
using System.Collections.Generic;

namespace DocumentCreation.Dto
{
    public abstract partial class BasketPdfData
    {
        public string CustomerSapNumber { get; set; }
        public int SourceSystemUserId { get; set; }
        public string Discount { get; set; }
        public string DiscountValue { get; set; }
        public string TotalSumOfPositions { get; set; }
        public string TotalNetPrice { get; set; }
        public string TotalGrossPrice { get; set; } 
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Date { get; set; }
        public string Commission { get; set; }
        public string Comment { get; set; }
        public string CompanyName { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string Code { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public bool DelayPeriodWaiver { get; set; }
        public string SelectedLanguage { get; set; }
        /// <summary>
        /// Reads ItemsInternal on every access and returns the subclass's sequence as it is,
        /// without copying or wrapping it.
        /// </summary>
        public IEnumerable<IBasketDataItemAdapter> Items => ItemsInternal;

        protected abstract IEnumerable<IBasketDataItemAdapter> ItemsInternal { get; }
    }
}
