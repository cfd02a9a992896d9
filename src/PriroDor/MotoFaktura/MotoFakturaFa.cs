/*
 * Regular VAT invoice for XML output: MotoFaktura_ fills the shared header, seller, buyer and
 * totals, and this class adds only the array of item lines.
 */
using System.Xml.Serialization;
using SelroTro.PriroDor;
using System;

namespace SelroTro.PriroDor
{

    /// <summary>
    /// klasa odpowiedzialna za serializację faktury regularnej VAT
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "MotoFaktura")]
    public class MotoFakturaFa : MotoFaktura_
    {
        /// <summary>
        /// Written as the "pozycje" array element; a null array is left out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlArray("pozycje")]
        public Pozycja[] Pozycje;

        /// <summary>
        /// Parameterless constructor that XmlSerializer needs to create the object.
        /// </summary>
        public MotoFakturaFa() { }

        /// <summary>
        /// konstruktor wymaga wszystkich zmiennych wymaganych na fakturze
        /// </summary>
        public MotoFakturaFa(char _rodzajDok, Sprzedawca _sprzedawca, string _rachunekBankowy,
            Nabywca _nabywca, DateTime _dataWystawienia, DateTime _dataSprzedazy, DateTime _terminPlatnosci,
            string _numer, string _waluta, string _sposobPlatnosci,
            PodsumowanieCalkowite _posumowanieCalkowite,
            PodsumowanieVat[] _podsumowaniaVat, Pozycja[] _lpozycje, string _lz)
            : base(_rodzajDok, _sprzedawca, _rachunekBankowy, _nabywca, _dataWystawienia,
            _dataSprzedazy, _terminPlatnosci, _numer, _waluta,
            _sposobPlatnosci, _posumowanieCalkowite, _podsumowaniaVat, _lz)
        {
            // The array is stored as passed, not copied.
            Pozycje = _lpozycje;
        }

    }
}
