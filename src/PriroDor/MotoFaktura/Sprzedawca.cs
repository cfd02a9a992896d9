/*
 * Seller block of the invoice XML: name, address, tax numbers, contact details and bank account,
 * each as its own element.
 */
using System.Xml.Serialization;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    [System.Xml.Serialization.XmlType(TypeName = "sprzedawca")]
    public class Sprzedawca
    {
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
        
        [System.Xml.Serialization.XmlElement("vat_eu")]
        public string VatEu { get; set; }

        [System.Xml.Serialization.XmlElement("telefon")]
        public string Telefon { get; set; }

        [System.Xml.Serialization.XmlElement("fax")]
        public string Fax { get; set; }

        [System.Xml.Serialization.XmlElement("www")]
        public string Www { get; set; }

        [System.Xml.Serialization.XmlElement("email")]
        public string Email { get; set; }

        /// <summary>
        /// The MotoFaktura_ constructor overwrites this with its own account argument, so a value
        /// loaded with the seller data does not reach the invoice.
        /// </summary>
        [System.Xml.Serialization.XmlElement("rachunek_bankowy")]
        public string RachunekBankowy { get; set; }

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer.
        /// </summary>
        public Sprzedawca()
        {
        }

        /// <summary>
        /// metoda do pobrania danych sprzedawcy z pliku
        /// </summary>
        /// <param name="sciezka">sciezka do pliku z danymi sprzedawcy/w zależnosci od wywołania</param>
        static public Sprzedawca ZwrocSprzedawceDo(string sciezka)
        {
            // Static entry point that creates a SerializerDaneSprzedawcy and returns its result
            // for the given path unchanged.
            SerializerDaneSprzedawcy serializer = new SerializerDaneSprzedawcy();
            return serializer.ZwrocSprzedawce(sciezka);
        }
    }
}
