/*
 * Maps one invoice line, the XML element "pozycja". Every field is kept as text, so quantity,
 * prices, VAT rate and net value stay exactly as written in the file.
 */
using System.Xml.Serialization;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    /// <summary>
    /// pozycja faktury
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "pozycja")]
    public class Pozycja
    {
        [System.Xml.Serialization.XmlElement("prefiks")]
        public string Prefiks { get; set; }

        [System.Xml.Serialization.XmlElement("indeks")]
        public string Indeks { get; set; }

        [System.Xml.Serialization.XmlElement("nazwa")]
        public string Nazwa { get; set; }

        [System.Xml.Serialization.XmlElement("ilosc")]
        public string Ilosc { get; set; }

        [System.Xml.Serialization.XmlElement("cena_netto")]
        public string CenaNetto { get; set; }

        [System.Xml.Serialization.XmlElement("stawka_vat")]
        public string StawkaVat { get; set; }

        [System.Xml.Serialization.XmlElement("wartosc_netto")]
        public string WartoscNetto { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to build the object before filling
        /// it.
        /// </summary>
        public Pozycja() { }
    }
}
