/*
 * Plain holder for invoice header values with no XML attributes, keeping dates and amounts in
 * their native types rather than as formatted strings.
 */
using System;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    public class MotoFakturaPomocnicza
    {
        public string RachunekBankowy { get; set; }
        public int DokId { get; set; }
        public char RodzajDok { get; set; }
        public decimal Skonto { get; set; }
        public DateTime DataWystawienia { get; set; }
        public DateTime DataSprzedazy { get; set; }
        public DateTime TerminPlatnosci { get; set; }
        public string Numer { get; set; }
        public string Waluta { get; set; }
        public string SposobPlatnosci { get; set; }
        public string Tytul { get; set; }
        public decimal SumaNetto { get; set; }
        public decimal SumaVat { get; set; }
        public decimal SumaBrutto { get; set; }
        /// <summary>
        /// Not set by the full constructor, so it stays null until assigned separately.
        /// </summary>
        public string PochodzenieKorekty { get; set; }

        public MotoFakturaPomocnicza() { }

        /// <summary>
        /// Copies each argument into the property of the same meaning; _dataSprzedarzy goes to
        /// DataSprzedazy. Nothing is validated or formatted here.
        /// </summary>
        public MotoFakturaPomocnicza(string _rachunekBankowy, int _dokId, char _rodzajDok, decimal _skonto, DateTime _dataWystawienia, DateTime _dataSprzedarzy, 
            DateTime _terminPlatnosci, string _numer, string _waluta, string _sposobPlatnosci, string _tytul,
            decimal _sumaNetto, decimal _sumaVat, decimal _sumaBrutto)
        {
            RachunekBankowy = _rachunekBankowy;
            DokId = _dokId;
            RodzajDok = _rodzajDok;
            Skonto = _skonto;
            DataWystawienia = _dataWystawienia;
            DataSprzedazy = _dataSprzedarzy;
            TerminPlatnosci = _terminPlatnosci;
            Numer = _numer;
            Waluta = _waluta;
            SposobPlatnosci = _sposobPlatnosci;
            Tytul = _tytul;
            SumaNetto = _sumaNetto;
            SumaVat = _sumaVat;
            SumaBrutto = _sumaBrutto;
        }
    }
}
