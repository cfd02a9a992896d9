using System.Xml.Serialization;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    /// <summary>
    /// numer dokumentu korygowanego fakturą korygującą do faktur zaliczkowych
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "dokument_numer")]
    public class DokumentNumer
    {
        [System.Xml.Serialization.XmlElement("numer")]
        public string Numer { get; set; }

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor to read this type.
        /// </summary>
        public DokumentNumer() { }
    }
}
