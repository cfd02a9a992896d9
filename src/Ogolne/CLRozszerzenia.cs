using System.Globalization;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Rozszerzenia ogólne
    /// </summary>
    public static class CLRozszerzenia
    {
        /// <summary>
        /// Zwraca kwotę z tekstu, z przecinkiem lub kropką dziesiętną, niezależnie od ustawień regionalnych
        /// </summary>
        public static decimal ToDecimal(this string tekst)
        {
            // Commas become dots before an invariant parse, so "12,50" and "12.50" both give
            // 12.50; null throws.
            return decimal.Parse(tekst.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture);
        }
    }
}
