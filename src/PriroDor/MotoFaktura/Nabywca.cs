/*
 * Buyer block of the invoice XML: name, address, tax number and one more text field, each as its
 * own element.
 */
using System.Xml.Serialization;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{

    [System.Xml.Serialization.XmlType(TypeName = "nabywca")]
    public class Nabywca
    {

        /// <summary>
        /// Contractor id kept for lookups in code only; XmlIgnore keeps it out of the written XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal KontrId { get; set; }

        [System.Xml.Serialization.XmlElement("nazwa")]
        public string Nazwa { get; set; }

        [System.Xml.Serialization.XmlElement("ulica")]
        public string Ulica { get; set; }

        [System.Xml.Serialization.XmlElement("kod_pocztowy")]
        public string KodPocztowy { get; set; }

        [System.Xml.Serialization.XmlElement("miejscowosc")]
        public string Miejscowosc { get; set; }

        [System.Xml.Serialization.XmlElement("nip")]
        public string Nip { get; set; }
        
        [System.Xml.Serialization.XmlElement("fiks")]
        public string Fiks { get; set; }

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer.
        /// </summary>
        public Nabywca()
        {
        }

        /// <summary>
        /// Copies each argument into its property; nothing is validated.
        /// </summary>
        public Nabywca(decimal _kontrId, string _nazwa, string _ulica, string _kodPocztowy, string _miejscowosc, string _nip, string _fiks)
        {
            KontrId = _kontrId;
            Nazwa = _nazwa;
            Ulica = _ulica;
            KodPocztowy = _kodPocztowy;
            Miejscowosc = _miejscowosc;
            Nip = _nip;
            Fiks = _fiks;
        }
    }
}
