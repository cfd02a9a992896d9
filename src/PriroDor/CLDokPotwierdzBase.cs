namespace SelroTro.PriroDor
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Klasa bazowa dla dokumentów potwierdzeń
    /// </summary>
    [DataContract]
    public abstract class CLDokPotwierdzBase
    {
        /// <summary>
        /// Id dokumnetu
        /// </summary>
        [DataMember]
        public int DokId { get; set; }

        /// <summary>
        /// Numer
        /// </summary>
        [DataMember]
        public string Numer { get; set; }

        /// <summary>
        /// Data wystawienia
        /// </summary>
        [DataMember]
        public DateTime DataWystawienia { get; set; }

        /// <summary>
        /// Leaves DokId at 0, Numer at null and DataWystawienia at DateTime.MinValue until
        /// properties are set.
        /// </summary>
        public CLDokPotwierdzBase()
        {
        }

        /// <summary>
        /// Shared by the derived confirmation types to fill the three common fields in one place.
        /// </summary>
        public CLDokPotwierdzBase(int dokId, string numer, DateTime dataWystawienia)
        {
            this.DokId = dokId;
            this.Numer = numer;
            this.DataWystawienia = dataWystawienia;
        }
    }
}
