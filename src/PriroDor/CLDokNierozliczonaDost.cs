/*
 * Carries one unsettled document through the data contract serializer: CLDokPotwierdzBase supplies
 * the id, number and issue date, and Brutto adds a decimal gross value.
 */
namespace SelroTro.PriroDor
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Klasa nierozliczonego dokumentu
    /// </summary>
    [DataContract]
    public class CLDokNierozliczonaDost : CLDokPotwierdzBase
    {
        /// <summary>
        /// Wartość brutto
        /// </summary>
        [DataMember]
        public decimal Brutto { get; set; }

        public CLDokNierozliczonaDost(int dokId, string numer, DateTime dataWystawienia, decimal brutto)
            : base(dokId, numer, dataWystawienia)
        {
            this.Brutto = brutto;
        }
    }
}
