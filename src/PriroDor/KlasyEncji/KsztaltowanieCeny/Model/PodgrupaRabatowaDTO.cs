/*
 * Plain record with two integer ids, two strings, a decimal and a boolean czy_nowa flag. The ints
 * default to zero and the flag to false.
 */
namespace SelroTro.PriroDor.Models.KsztaltowanieCeny
{
    public class PodgrupaRabatowaDTO
    {
        public int gr_id { get; set; }
        public int rodzic_id { get; set; }
        public string nazwa_grupy { get; set; }
        public decimal domyslny_rabat { get; set; }
        public string grupa_rabatowa { get; set; }
        public bool czy_nowa { get; set; }
    }
}
