/*
 * Holds everything a basket PDF needs: the item entries, the order header fields such as numbers,
 * status and timestamps, three image strings, and the contact, sending and tenant header view
 * models. It is a partial class with only settable properties here.
 */
using System;
using System.Collections.Generic;
using Basket.Types;

namespace DocumentCreation.Dto
{
    public partial class BasketPdfData
    {
        /// <summary>
        /// Starts as an empty list rather than null, so items can be added or enumerated without a
        /// null check.
        /// </summary>
        public List<BasketDataItem> BasketDataItems { get; set; } = new List<BasketDataItem>();

        public string OrderedBy { get; set; }

        public string Salutation { get; set; }

        public string Status { get; set; }

        public string TalnonoOrderNo { get; set; }

        public string SapOrderNumber { get; set; }

        public string OrderRefNo { get; set; }
        
        public DateTime LastChanged { get; set; }

        public DateTime CreationDateTime { get; set; }

        public string CreatedByName { get; set; }

        public string OrderType { get; set; }

        public string BaseEncodedLogo { get; set; }

        public string BaseEncodedFercoIcon { get; set; }

        public string BaseEncodedRollerQIcon { get; set; }

        public ContactDetailsViewModel ContactDetails { get; set; }
        
        public SendingContactAreaViewModel SendingContactArea { get; set; }
        
        public TenantHeaderViewModel TenantHeader { get; set; }
    }
}
