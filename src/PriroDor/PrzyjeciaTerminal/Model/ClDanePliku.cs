/*
 * Public-field record holding a file name, a Katalog string and the file's raw bytes.
 */
namespace SelroTro.PriroDor.Terminal
{
    public class ClDanePliku
    {
        public string NazwaPliku;
        public string Katalog;
        public byte[] ZawartoscPliku;
    }
}
