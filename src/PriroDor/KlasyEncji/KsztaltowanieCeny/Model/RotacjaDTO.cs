/*
 * Plain record with two integer ids, nazwa_rotacji, a decimal wartosc_domyslna and a second string
 * Rotacja. Nothing is computed.
 */
namespace SelroTro.PriroDor.Models.KsztaltowanieCeny
{
    public class RotacjaDTO
    {
        public int rot_id { get; set; }
        public int grupa_id { get; set; }
        public string nazwa_rotacji { get; set; }
        public decimal wartosc_domyslna { get; set; }
        public string Rotacja { get; set; }
    }
}
