/*
 * Public-field record with an id, two texts, Kolejnosc, Lada and Komis flags, and a decimal
 * IloscDoZebrania.
 */
namespace SelroTro.PriroDor.Terminal
{
    public class ClLokalizacjaZagregowanaWz
    {
        public int LokalizacjaId;
        public string Nazwa;
        public string Opis;
        public int Kolejnosc;
        public bool Lada;
        public decimal IloscDoZebrania;
        public bool Komis;
    }
}
