/*
 * Public-field row with article, warehouse and position ids, prefix, index and name, plus four
 * independent decimal quantities ending with StanNaLokalizacji.
 */
namespace SelroTro.PriroDor.Terminal
{
    public class ClDokumentWzPozycja
    {
        public int ArtId;
        public int MagId;
        public int PozId;
        public string Prefiks;
        public string Indeks;
        public string Nazwa;
        public decimal IloscNaWz;
        public decimal IloscZeskanowana;
        public decimal IloscDoZebrania;
        public decimal StanNaLokalizacji;
    }
}
