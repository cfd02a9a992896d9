/*
 * Wraps an array of CLDokPotwiedz in one data contract so that a whole set is serialized as a
 * single object.
 */
namespace SelroTro.PriroDor
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Klasa przesyłania rozlicznego
    /// </summary>
    [DataContract]
    public class CLDokPotwiedzWcf
    {
        [DataMember]
        public CLDokPotwiedz[] ArrDokDoPotwierdzenia { get; set; }

        public CLDokPotwiedzWcf(CLDokPotwiedz[] arrDokDoPotwierdzenia)
        {
            // The array is kept by reference and is not copied.
            this.ArrDokDoPotwierdzenia = arrDokDoPotwierdzenia;
        }
    }
}
