/*
 * Public-field record with a LokalizacjaId, Nazwa and Opis texts, a Kolejnosc number, five boolean
 * flags and a decimal StanCalkowity.
 */
namespace SelroTro.PriroDor.Terminal
{
    public class ClLokalizacja
    {
        public int LokalizacjaId;
        public string Nazwa;
        public string Opis;
        public int Kolejnosc;
        public bool Lada;
        public bool Domyslna;
        public decimal StanCalkowity;
        public bool Komis;
        public bool KomisTemp;
    }
}
