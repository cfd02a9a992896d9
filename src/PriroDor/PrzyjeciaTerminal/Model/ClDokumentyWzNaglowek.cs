/*
 * Public-field header with a DokmagId and three strings: Numer, Skrot and Trasa.
 */
namespace SelroTro.PriroDor.Terminal
{
    public class ClDokumentyWzNaglowek
    {
        public int DokmagId;
        public string Numer;
        public string Skrot;
        public string Trasa;
    }
}
