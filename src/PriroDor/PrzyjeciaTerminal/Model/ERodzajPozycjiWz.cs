namespace SelroTro.PriroDor.Terminal
{
    /// <summary>
    /// Kind of Wz position; underlying values are 0, 1, 2 in declaration order.
    /// </summary>
    public enum ERodzajPozycjiWz
    {
        /// zwykła pozycja wz komisowa
        ePozycjeKomisowe,
        /// w pełni skompletowana pozycja, analogiczna do komisowej
        ePozycjePowiazane,
        /// Pozycja częściowo skompletowana
        ePozycjeNiepowiazane
    }
}
