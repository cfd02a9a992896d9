/*
 * Public-field record pairing a NrUprawnienia number with a FiliaId and a Rodzaj string.
 */
namespace SelroTro.PriroDor.Uprawnienia
{
    public class DcUprawnienie
    {
        public int NrUprawnienia;
        public int FiliaId;
        public string Rodzaj;
    }
}
