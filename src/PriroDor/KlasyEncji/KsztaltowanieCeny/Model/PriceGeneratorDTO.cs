/*
 * Flat row holding two article ids (art_id_org and art_id), several identifying strings, a magazyn
 * string and five decimal figures, from podstawowa_cena_zbytu through cena_zakupu_srednia. Every
 * member is a public auto-property with no logic.
 */
namespace SelroTro.PriroDor.Models.KsztaltowanieCeny
{
    public class PriceGeneratorDTO
    {
        public int art_id_org { get; set; }
        public int art_id  { get; set; }
        public string nazwa { get; set; }
        public string prefiks{ get; set; }
        public string indeks { get; set; }
        public decimal podstawowa_cena_zbytu { get; set; }
        public decimal cena_bazowa{ get; set; }
        public decimal cena_zakupu_fifo { get; set; }
        public decimal cena_zakupu_ostatnia { get; set; }
        public decimal cena_zakupu_srednia { get; set; }
        public string artykul { get; set; }
        public string magazyn { get; set;}
    }
}
