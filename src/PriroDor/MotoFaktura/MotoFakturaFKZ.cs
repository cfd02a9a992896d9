using System.Xml.Serialization;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    /// <summary>
    /// Shares the XML type name MotoFaktura with the other invoice classes. Only the class used
    /// decides which elements appear.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "MotoFaktura")]
    public class MotoFakturaFKZ : MotoFaktura_
    {
        /// <summary>
        /// lista dokumentów korygowanych zaliczką
        /// </summary>
        [System.Xml.Serialization.XmlArray("pozycje")]
        public DokumentNumer[] DokumentNumer;

        /// <summary>
        /// Tytuł, który pojawi się na dole faktury dla FKZ
        /// </summary>
        [System.Xml.Serialization.XmlElement("tytul")]
        public string Tytul { get; set; }

        public MotoFakturaFKZ() { }

        /// <summary>
        /// konstruktor wymaga wszystkich zmiennych wymaganych na fakturze i na fakturze korygującej zda faktur zaliczkowych
        /// </summary>
        public MotoFakturaFKZ(char _rodzajDok, Sprzedawca _sprzedawca, string _rachunekBankowy, Nabywca _nabywca, System.DateTime _dataWystawienia, System.DateTime _dataSprzedazy, System.DateTime _terminPlatnosci, string _numer, string _waluta, string _sposobPlatnosci, PodsumowanieCalkowite _posumowanieCalkowite, PodsumowanieVat[] _podsumowaniaVat, string _tytul, DokumentNumer[] _ldokumentNumer)
            : base(_rodzajDok, _sprzedawca, _rachunekBankowy, _nabywca, _dataWystawienia, _dataSprzedazy, _terminPlatnosci, _numer, _waluta, _sposobPlatnosci, _posumowanieCalkowite, _podsumowaniaVat, "")
        {
            // The base constructor receives an empty string for LZ, so the LZ element is written
            // empty rather than left out.
            Tytul = _tytul;
            // Stored by reference. A null array means no pozycje element is written.
            DokumentNumer = _ldokumentNumer;
        }
    }
}
