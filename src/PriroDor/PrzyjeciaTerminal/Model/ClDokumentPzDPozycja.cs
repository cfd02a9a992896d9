/*
 * Public-field row with ids, prefix and index, and three decimal quantities: IloscDostawy,
 * IloscZeskanowana and IloscDoZebrania. None of the three is computed from the others here.
 */
namespace SelroTro.PriroDor.Terminal
{
    public class ClDokumentPzDPozycja
    {
        public int Id;
        public int ArtId;
        public int MagId;
        public string Prefiks;
        public string Indeks;
        public decimal IloscDostawy;
        public decimal IloscZeskanowana;
        public decimal IloscDoZebrania;
        public int DokspId;
    }
}
