namespace SelroTro.Ogolne.Extensions
{
    /// <summary>
    /// Rozszerzenia typu bool
    /// </summary>
    public static class BoolExtensions
    {
        /// <summary>
        /// Zwraca 'T' dla true, 'N' dla false
        /// </summary>
        public static char ToChar(this bool wartosc)
        {
            // Counterpart of StringExtensions.ToBool: 'T' reads back as true, 'N' as false.
            return wartosc ? 'T' : 'N';
        }
    }
}
