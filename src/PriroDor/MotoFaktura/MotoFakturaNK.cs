/*
 * Accounting note for XML output with no item lines of its own; everything goes to MotoFaktura_,
 * which turns the code 'N' into "Nota Księgowa".
 */
using System.Xml.Serialization;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "MotoFaktura")]
    public class MotoFakturaNK : MotoFaktura_
    {

        /// <summary>
        /// Parameterless constructor that XmlSerializer needs.
        /// </summary>
        public MotoFakturaNK() { }

        /// <summary>
        /// konstruktor wymaga wszystkich zmiennych wymaganych na fakturze
        /// </summary>
        public MotoFakturaNK(char _rodzajDok, Sprzedawca _sprzedawca, string _rachunekBankowy, Nabywca _nabywca, System.DateTime _dataWystawienia, System.DateTime _dataSprzedazy, System.DateTime _terminPlatnosci, string _numer, string _waluta, string _sposobPlatnosci, PodsumowanieCalkowite _posumowanieCalkowite, PodsumowanieVat[] _podsumowaniaVat, string _lz)
            : base(_rodzajDok, _sprzedawca, _rachunekBankowy, _nabywca, _dataWystawienia, _dataSprzedazy, _terminPlatnosci, _numer, _waluta, _sposobPlatnosci, _posumowanieCalkowite, _podsumowaniaVat, _lz)
        {
        }
    }
}
