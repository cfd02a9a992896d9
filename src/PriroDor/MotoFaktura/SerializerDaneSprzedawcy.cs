using SelroTro.Ogolne;

namespace SelroTro.PriroDor
{
    /// <summary>
    /// odczyt danych sprzedawcy z pliku XML
    /// </summary>
    public class SerializerDaneSprzedawcy : SerializerMoto<Sprzedawca>
    {
        /// <summary>
        /// zwraca sprzedawcę zapisanego w pliku
        /// </summary>
        /// <param name="sciezka">sciezka do pliku z danymi sprzedawcy</param>
        public Sprzedawca ZwrocSprzedawce(string sciezka)
        {
            // Adds nothing to ZwrocDane, so missing or unreadable files behave exactly as they do
            // there.
            return ZwrocDane(sciezka);
        }
    }
}
