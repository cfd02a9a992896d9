namespace SelroTro.PriroDor.MCOnlineCennik
{
    /// <summary>
    /// Pole formatu cennika lub oferty użytkownika
    /// </summary>
    public class CLPola
    {
        /// <summary>
        /// Nazwa pola (Display Name)
        /// </summary>
        public string Nazwa { get; set; }

        /// <summary>
        /// Miejsce pola w linii
        /// </summary>
        public int Lp { get; set; }

        /// <summary>
        /// Czy pole jest w formacie
        /// </summary>
        public bool Enable { get; set; }
    }
}
