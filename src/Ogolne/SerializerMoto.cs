using System.IO;
using System.Xml.Serialization;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Odczyt danych zapisanych w pliku XML
    /// </summary>
    public class SerializerMoto<T>
    {
        /// <summary>
        /// Zwraca dane z pliku XML
        /// </summary>
        /// <param name="sciezka">sciezka do pliku</param>
        public T ZwrocDane(string sciezka)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // The using block closes the file even when Deserialize throws on malformed XML.
            using (StreamReader reader = new StreamReader(sciezka))
            {
                // The cast fails if the root element does not deserialize to T.
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
