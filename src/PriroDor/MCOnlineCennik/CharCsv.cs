namespace SelroTro.PriroDor.MCOnlineCennik
{
    /// <summary>
    /// Used Characters for Csv file
    /// </summary>
    public static class CharCsv
    {
        /// <summary>
        /// Separator - ;
        /// </summary>
        public static readonly char Separator = ';';

        /// <summary>
        /// Nowa linia - \n
        /// </summary>
        public static readonly char NowaLinia = '\n';

        /// <summary>
        /// Specjalny - "
        /// </summary>
        public static readonly char Specjalny = '"';

        /// <summary>
        /// Powrót karetki - \r
        /// </summary>
        public static readonly char PowrotKaretki = '\r';

        /// <summary>
        /// Separator
        /// </summary>
        public static readonly char SeparatorUnikatowy = '|';
    }

    /// <summary>
    /// Separator struct
    /// </summary>
    public struct Separator
    {
        /// <summary>
        /// Czy na lewo znajduje się cudzysłów
        /// </summary>
        public bool CzyCudzyslowZLewej;

        /// <summary>
        /// Na którym miejscu znajduje się separator
        /// </summary>
        public int GdzieSeparator;

        /// <summary>
        /// Czy na prawo znajduje się cudzysłów
        /// </summary>
        public bool CzyCudzyslowZPrawej;

        /// <summary>
        /// All three fields are public and can change after construction. A default Separator has
        /// GdzieSeparator 0 and both quote flags false, so it looks the same as a real separator at
        /// position 0 with no quotes on either side.
        /// </summary>
        public Separator(bool czyCudzylowZLewej, int gdzieSeparator, bool czyCudzyslowZPrawej)
        {
            this.CzyCudzyslowZLewej = czyCudzylowZLewej;
            this.GdzieSeparator = gdzieSeparator;
            this.CzyCudzyslowZPrawej = czyCudzyslowZPrawej;
        }

    }
}
