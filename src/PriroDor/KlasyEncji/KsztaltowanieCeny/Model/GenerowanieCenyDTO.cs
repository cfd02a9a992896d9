/*
 * Plain property bag with an integer art_id, three identifying strings and one decimal
 * podstawowa_cena_zbytu value. It has no logic.
 */
namespace SelroTro.PriroDor.Models.KsztaltowanieCeny
{
    public class GenerowanieCenyDTO
    {
        public decimal podstawowa_cena_zbytu { get; set; }
        public string artykul { get; set; }
        public string indeks { get; set; }
        public string prefiks { get; set; }
        public int art_id { get; set; }
    }
}
