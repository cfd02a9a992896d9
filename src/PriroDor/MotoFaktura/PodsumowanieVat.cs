using System.Xml.Serialization;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    /// <summary>
    /// Each entry of PodsumowaniaVat is written under this element name, with the rate as an
    /// attribute.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "podsumowanie_vat")]
    public class PodsumowanieVat
    {
        /// <summary>
        /// atrybut dla kanalu podsumowanie_vat
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("stawka")]
        public string Stawka { get; set; }

        /// <summary>
        /// suma netto dla danego podsumowania
        /// </summary>
        [System.Xml.Serialization.XmlElement("suma_netto")]
        public string SumaNetto { get; set; }

        /// <summary>
        /// suma vat dla danego podsumowania
        /// </summary>
        [System.Xml.Serialization.XmlElement("suma_vat")]
        public string SumaVat { get; set; }

        /// <summary>
        /// suma brutto dla danego podsumowania
        /// </summary>
        [System.Xml.Serialization.XmlElement("suma_brutto")]
        public string SumaBrutto { get; set; }

        public PodsumowanieVat() { }

        public PodsumowanieVat(string _stawka, decimal _sumaNetto, decimal _sumaVat, decimal _sumaBrutto)
        {
            // The rate text is written unchanged.
            Stawka = _stawka;
            // The sums use the current culture and each decimal's own scale: 100.00m gives
            // "100.00", while 23m gives "23".
            SumaNetto = _sumaNetto.ToString();
            SumaVat = _sumaVat.ToString();
            SumaBrutto  = _sumaBrutto.ToString();
        }
    }
}
