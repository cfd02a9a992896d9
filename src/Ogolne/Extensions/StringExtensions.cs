namespace SelroTro.Ogolne.Extensions
{
    /// <summary>
    /// Rozszerzenia typu string
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Zwraca true dla "T" lub "t", w pozostałych przypadkach false
        /// </summary>
        public static bool ToBool(this string wartosc)
        {
            // Null, empty, "N" and any other text give false; case is ignored ordinally.
            return string.Equals(wartosc, "T", System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
