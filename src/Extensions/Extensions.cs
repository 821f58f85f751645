/*
 * Formats a decimal as culture-specific N2, with grouping separators and two decimals, and appends
 * the currency after a space.
 */
using Basket.Types;
using System.Globalization;

namespace DocumentCreation.Extensions
{
    public static class Extensions
    {
        public static string ToExpectedCurrencyFormat(this decimal value, CultureInfo culture, string currency)
        {
            return $"{value.ToString("N2", culture)} {currency}";
        }
    }
}
