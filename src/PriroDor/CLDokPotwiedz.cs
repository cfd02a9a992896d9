namespace SelroTro.PriroDor
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Klasa potwierdzenia dokumnetu
    /// </summary>
    [DataContract]
    public class CLDokPotwiedz : CLDokPotwierdzBase
    {
        /// <summary>
        /// Uznana reklamacja
        /// </summary>
        [DataMember]
        public bool UznanaReklamacja { get; set; }

        /// <summary>
        /// Znacznik dokumentu potwierdzony.
        /// </summary>
        [DataMember]
        public Char StatusPotwierdzony { get; set; }

        /// <summary>
        /// Data wystawienia dokumentu wewnętrznego WZ.
        /// </summary>
        [DataMember]
        public DateTime DataWystawieniaWz { get; set; }

        /// <summary>
        /// All fields are stored as given. Nothing restricts StatusPotwierdzony to particular
        /// characters, and nothing relates the WZ date to the main issue date.
        /// </summary>
        public CLDokPotwiedz(int dokId, string numer, DateTime dataWystawienia, bool uznanaReklamacja, char statusPotwierdzony, DateTime dataWystawieniaWz)
            : base(dokId, numer, dataWystawienia)
        {
            this.UznanaReklamacja = uznanaReklamacja;
            this.StatusPotwierdzony = statusPotwierdzony;
            this.DataWystawieniaWz = dataWystawieniaWz;
        }
    }
}
