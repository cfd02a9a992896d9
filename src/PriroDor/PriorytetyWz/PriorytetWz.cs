/*
 * Public-field record DcPriorytetWz with an id, two strings Nazwa and Opis, and an integer
 * Kolejnosc.
 */
namespace SelroTro.PriroDor.PriorytetyWz
{
    public class DcPriorytetWz
    {
        public int PriorytetId;
        public string Nazwa;
        public string Opis;
        public int Kolejnosc;
    }
}
