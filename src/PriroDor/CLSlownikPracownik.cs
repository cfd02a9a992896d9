/*
 * Holds PracId with Imie and Nazwisko, set together by the constructor or one by one after the
 * empty constructor, which leaves both strings null.
 */
namespace SelroTro.PriroDor
{
    using System;

    public class CLSlownikPracownik
    {
        public int PracId { get; set; }
        
        public String Imie { get; set; }

        public String Nazwisko { get; set; }

        public CLSlownikPracownik(int pracId, String imie, String nazwisko)
        {
            PracId = pracId;
            Imie = imie;
            Nazwisko = nazwisko;
        }

        public CLSlownikPracownik()
        { }
    }
}
