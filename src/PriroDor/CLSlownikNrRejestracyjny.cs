/*
 * Holds NrRejId with Numer and StaryNumer, set together by the constructor or one by one after the
 * empty constructor, which leaves both strings null.
 */
namespace SelroTro.PriroDor
{
    using System;

    public class CLSlownikNrRejestracyjny
    {
        public int NrRejId { get; set; }
        
        public String Numer { get; set; }

        public String StaryNumer { get; set; }

        public CLSlownikNrRejestracyjny(int nrRejId, String numer, String staryNumer)
        {
            NrRejId = nrRejId;
            Numer = numer;
            StaryNumer = staryNumer;
        }

        public CLSlownikNrRejestracyjny()
        { }
    }
}
