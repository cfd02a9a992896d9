using System;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    /// <summary>
    /// abstrakcyjna klasa bazowa dla klas odpowiedzialnych za proces tworzenia upapierzonych dokumentów sprzedaży VAT
    /// </summary>
    public abstract class MotoFaktura_
    {
        /// <summary>
        /// wersja formatu eksportu danych na potrzeby wydruku faktur
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("wersja")]
        public string Wersja { get; set; }

        /// <summary>
        /// data sporzadzenia faktury
        /// </summary>
        [System.Xml.Serialization.XmlElement("data_wystawienia")]
        public string DataWystawienia { get; set; }

        /// <summary>
        /// data sprzedazy dla towarów
        /// </summary>
        [System.Xml.Serialization.XmlElement("data_sprzedazy")]
        public string DataSprzedazy { get; set; }

        /// <summary>
        /// termin platnosci na dokument FA
        /// </summary>
        [System.Xml.Serialization.XmlElement("termin_platnosci")]
        public string TerminPlatnosci { get; set; }

        /// <summary>
        /// numer dokumentu FA
        /// </summary>
        [System.Xml.Serialization.XmlElement("numer")]
        public string Numer { get; set; }

        /// <summary>
        /// rodzaj wydruku dla faktury
        /// </summary>
        [System.Xml.Serialization.XmlElement("rodzaj")]
        public string Rodzaj { get; set; }

        //-----------------SPRZEDAWCA-----------------
        /// <summary>
        /// informacje dotyczace sprzedawcy
        /// </summary>
        [System.Xml.Serialization.XmlElement("sprzedawca")]
        public Sprzedawca Sprzedawca;

        /// <summary>
        /// informacje dotyczace nabywcy
        /// </summary>
        [System.Xml.Serialization.XmlElement("nabywca")]
        public Nabywca Nabywca;

        /// <summary>
        /// obiekt do przechowania informacji o podsumowaniu calkowitym
        /// </summary>
        [System.Xml.Serialization.XmlElement("podsumowanie_calkowite")]
        public PodsumowanieCalkowite PodsumowanieCalkowite;

        /// <summary>
        /// tablica wszystkich podsumowań vat dla poszczególcnych pozycji
        /// </summary>
        [System.Xml.Serialization.XmlArray("podsumowania_vat")]
        public PodsumowanieVat[] PodsumowaniaVat;

        /// <summary>
        /// waluta w której sporzadzony jest dokument FA
        /// </summary>
        [System.Xml.Serialization.XmlElement("waluta")]
        public string Waluta { get; set; }

        /// <summary>
        /// sposób płatności za dokument
        /// </summary>
        [System.Xml.Serialization.XmlElement("sposob_platnosci")]
        public string SposobPlatnosci { get; set; }

        /// <summary>
        /// An empty string writes an empty LZ element. Null leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElement("LZ")]
        public string LZ { get; set; }

        /// <summary>
        /// Used by XmlSerializer. Being abstract, this class is only created through a subclass.
        /// </summary>
        public MotoFaktura_() { }

        /// <summary>
        /// konstruktor wymagaja wszystkich informacji jakie bedą zawarte w FA
        /// </summary>
        public MotoFaktura_(char _rodzajDok, Sprzedawca _sprzedawca, string _rachunekBankowy, Nabywca _nabywca,
            DateTime _dataWystawienia, DateTime _dataSprzedazy, DateTime _terminPlatnosci,
            string _numer, string _waluta, string _sposobPlatnosci,
            PodsumowanieCalkowite _posumowanieCalkowite, PodsumowanieVat[] _podsumowaniaVat, string _lz)
        {
            // Sprzedawca must be assigned before the next line dereferences it. A null _sprzedawca
            // throws there.
            Sprzedawca = _sprzedawca;
            // This overwrites the account on the caller's Sprzedawca object itself, replacing
            // whatever it held before.
            this.Sprzedawca.RachunekBankowy = _rachunekBankowy;
            Nabywca = _nabywca;
            // Same format version string as MotoFakturaLZ.
            Wersja = "1.3";
            // ToShortDateString drops the time and follows the current culture, so the written
            // date pattern depends on the thread's culture.
            DataWystawienia = _dataWystawienia.ToShortDateString();
            DataSprzedazy = _dataSprzedazy.ToShortDateString();
            TerminPlatnosci = _terminPlatnosci.ToShortDateString();
            Numer = _numer;
            // Only 'F', 'K' and 'N' are mapped. Any other character leaves Rodzaj null, and no
            // rodzaj element is written.
            if (_rodzajDok == 'F')
            {
                Rodzaj = "Faktura VAT";
            }
            else if (_rodzajDok == 'K')
            {
                Rodzaj = "Faktura Korygująca VAT";
            }
            else if (_rodzajDok == 'N')
            {
                Rodzaj = "Nota Księgowa";

            }
            Waluta = _waluta;
            SposobPlatnosci = _sposobPlatnosci;
            PodsumowanieCalkowite = _posumowanieCalkowite;
            PodsumowaniaVat = _podsumowaniaVat;
            // Subclasses pass "" or a caller value here. See the LZ property for how empty and
            // null are written.
            LZ = _lz;
        }
    }
}
