/*
 * Pairs a boolean UstawionoDostaweSprawdzona flag with a NazwiskoImie string.
 */
namespace SelroTro.PriroDor.Terminal
{
    public class ClDostawaSprawdzona
    {
        public bool UstawionoDostaweSprawdzona;
        public string NazwiskoImie;
    }
}
