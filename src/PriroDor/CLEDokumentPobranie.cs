namespace SelroTro.PriroDor
{
    using System;

    /// <summary>
    /// Typed counterpart of a document row, with real dates and amounts instead of text.
    /// </summary>
    public class CLEDokumentPobranie
    {
        public int DokspId { get; set; }
        
        public String Numer { get; set; }
        
        public DateTime DataWystawienia { get; set; }
        
        public DateTime TerminPlatnosci { get; set; }
        
        public Char Rodzaj { get; set; }
        
        public decimal Netto { get; set; }
        
        public decimal Vat { get; set; }

        /// <summary>
        /// Aby nie zbyt skomplikować sprawy dołóżyłem tutaj nową informację która zawsze będzie potwierdzona
        /// Gdzie '0' - Jeszcze nie potwierdzona
        /// Gdzie '1' - Potwierdzona bez roz.różnic
        /// Gdzie '2' - Potwierdzona z rozbieżnościami
        /// </summary>
        public Char KorektaPotwierdzone { get; set; }

        /// <summary>
        /// Values are stored as given. KorektaPotwierdzone is not checked against the '0', '1', '2'
        /// codes listed above.
        /// </summary>
        public CLEDokumentPobranie(int _DokspId, String _Numer, DateTime _DataWystawienia, DateTime _TerminPlatnosci, Char _Rodzaj, decimal _Netto, decimal _Vat, Char _korektaPotwierdzone)
        {
            DokspId = _DokspId;
            Numer = _Numer;
            DataWystawienia = _DataWystawienia;
            TerminPlatnosci = _TerminPlatnosci;
            Rodzaj = _Rodzaj;
            Netto = _Netto;
            Vat = _Vat;
            KorektaPotwierdzone = _korektaPotwierdzone;
        }

        /// <summary>
        /// Leaves Rodzaj and KorektaPotwierdzone as '\0', which is none of the listed codes, and
        /// both dates at DateTime.MinValue.
        /// </summary>
        public CLEDokumentPobranie()
        {
        }
    }

}
