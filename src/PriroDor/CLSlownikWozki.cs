/*
 * Holds WozId with an integer NrWozka and the strings TypWozka and Uwagi, copied in argument order
 * by the constructor; the empty constructor leaves the numbers at zero and the strings null.
 */
namespace SelroTro.PriroDor
{
    using System;

    public class CLSlownikWozki
    {
        public int WozId { get; set; }
        
        public int NrWozka { get; set; }

        public String TypWozka { get; set; }

        public String Uwagi { get; set; }

        public CLSlownikWozki(int wozId, int nrWozka, String typWozka, String uwagi)
        {
            WozId = wozId;
            NrWozka = nrWozka;
            TypWozka = typWozka;
            Uwagi = uwagi;
        }

        public CLSlownikWozki()
        { }
    }
}
