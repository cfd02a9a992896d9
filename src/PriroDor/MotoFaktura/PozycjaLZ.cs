/*
 * Maps one loading-list line, the XML element "pozycja". Unlike the invoice line, wartosc_netto is
 * read as a decimal, so the file must hold a valid XML number there or reading fails.
 */
using System.Xml.Serialization;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    /// <summary>
    /// pozycja listy załadunkowej
    /// </summary>
    [XmlType(TypeName = "pozycja")]
    public class PozycjaLZ
    {
        [XmlElement("poz_id")]
        public int PozId { get; set; }

        [XmlElement("prefiks")]
        public string Prefiks { get; set; }

        [XmlElement("indeks")]
        public string Indeks { get; set; }

        [XmlElement("nazwa")]
        public string Nazwa { get; set; }

        [XmlElement("ilosc")]
        public string Ilosc { get; set; }

        [XmlElement("wartosc_netto")]
        public decimal WartoscNettoDec { get; set; }

        public PozycjaLZ() { }
    }
}
