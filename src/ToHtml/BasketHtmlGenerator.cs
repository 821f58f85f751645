/*
 * Chooses the PDF model conversion from the runtime type of the basket. Orders and offers each go
 * through their own ToBasketPdfData extension with the configured default culture and the selected
 * language, and any other type throws NotSupportedException.
 */
using System;
using System.Globalization;
using Basket.Types;
using DocumentCreation.Dto;
using DocumentCreation.Extensions;
using Microsoft.Extensions.Options;

namespace DocumentCreation.ToHtml
{
    public class BasketHtmlGenerator
    {
        private readonly CultureInfo _defaultCulture;
        public BasketHtmlGenerator(IOptions<BasketPdfConfiguration> configuration)
        {
            // Built once from configuration; a null or unknown culture name throws here, at
            // construction.
            _defaultCulture = new CultureInfo(configuration.Value.DefaultCulture);
        }

        public BasketPdfData GetPdfModel(BasketDto dto, string SelectedLanguage)
        {

            switch (dto)
            {
                case OrderDto orderDto:
                    return orderDto.ToBasketPdfData(_defaultCulture, SelectedLanguage);
                case OfferDto offerDto:
                    return offerDto.ToBasketPdfData(_defaultCulture, SelectedLanguage);
                default:
                    {
                        throw new NotSupportedException();
                    }
            }
        }
    }
}
