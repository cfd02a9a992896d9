/*
 * Data contract that adds a StatusPotwierdzony character to the number and issue date held by the
 * base class.
 */
namespace SelroTro.PriroDor
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class CLNaglowekDok : CLDokPotwierdzBase
    {
        [DataMember]
        public Char StatusPotwierdzony { get; set; }

        /// <summary>
        /// No id is taken, so DokId is always 0.
        /// </summary>
        public CLNaglowekDok(string numer, DateTime dataWystawienia, Char statusPotwierdzony)
            : base(0, numer, dataWystawienia)
        {
            StatusPotwierdzony = statusPotwierdzony;
        }
    }
}
