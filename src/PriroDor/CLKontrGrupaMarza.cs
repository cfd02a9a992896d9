/*
 * Plain holder pairing KontrId and NrGrupyRabat with a decimal Marza; every value starts at zero.
 */
namespace SelroTro.PriroDor
{
    public class CLKontrGrupaMarza
    {
        public int KontrId { get; set; }

        public int NrGrupyRabat { get; set; }

        public decimal Marza { get; set; }

        public CLKontrGrupaMarza()
        {
        }

    }

}
