/*
 * Overall net, VAT and gross totals of an invoice, kept as strings for the XML.
 */
using System.Xml.Serialization;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    public class PodsumowanieCalkowite
    {
        [System.Xml.Serialization.XmlElement("suma_netto")]
        public string SumaNetto { get; set; }

        [System.Xml.Serialization.XmlElement("suma_vat")]
        public string SumaVat { get; set; }

        [System.Xml.Serialization.XmlElement("suma_brutto")]
        public string SumaBrutto { get; set; }

        public PodsumowanieCalkowite() { }

        /// <summary>
        /// Uses decimal ToString in the current culture, so the scale is kept: 12.50m gives
        /// "12.50", 12.5m gives "12.5".
        /// </summary>
        public PodsumowanieCalkowite(decimal _sumaNetto, decimal _sumaVat, decimal _sumaBrutto)
        {
            SumaNetto = _sumaNetto.ToString();
            SumaVat = _sumaVat.ToString();
            SumaBrutto = _sumaBrutto.ToString();
        }
    }
}
