/*
 * Holds one line of a user offer: prefix, index, quantity, net price and currency, read from the
 * XML element "artykul_oferta". Each setter checks the incoming value against that property's
 * attributes and appends any failures to results. It then stores the value anyway, so an invalid
 * value is kept and the error is only recorded. The Display names, taken in Order, match the offer
 * format "Prefiks;Indeks;Ilosc;Cena netto;Waluta" that the tests check.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Xml.Serialization;

namespace SelroTro.PriroDor.MCOnlineCennik
{

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    [XmlType(TypeName = "artykul_oferta")]
    public class CLOferta : CLBazaCennikOferta
    {
        private string prefiks;

        /// <summary>
        /// Prefiks 
        /// </summary>
        [Required]
        [StringLength(3)]
        [Display(Name = "Prefiks", Order = 1)]
        public string Prefiks
        {
            get
            {
                return this.prefiks;
            }
            set
            {
                // MemberName must equal the property name so the validator finds Required and
                // StringLength(3); a four-letter prefix such as "ABCD" adds a failure here.
                Validator.TryValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "Prefiks"}, results);
                this.prefiks = value;
            }
        }

        private string indeks;

        /// <summary>
        /// Indeks
        /// </summary>
        [Required]
        [StringLength(35)]
        [Display(Name = "Indeks", Order = 2)]
        public string Indeks
        {
            get
            {
                return this.indeks;
            }
            set
            {
                Validator.TryValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "Indeks"}, results);
                this.indeks = value;
            }
        }

        private int ilosc;

        /// <summary>
        /// Ilość
        /// </summary>
        [Display(Name = "Ilosc", Order = 3)]
        public int Ilosc
        {
            get
            {
                return this.ilosc;
            }
            set
            {
                // Ilosc carries no validation attributes, so this call has nothing to report.
                Validator.TryValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "Ilosc"}, results);
                this.ilosc = value;
            }
        }

        private decimal cenaNetto;

        /// <summary>
        /// Cena netto
        /// </summary>
        [Display(Name = "Cena netto", Order = 6)]
        public decimal CenaNetto
        {
            get
            {
                return this.cenaNetto;
            }
            set
            {
                Validator.TryValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "CenaNetto"}, results);
                this.cenaNetto = value;
            }
        }

        private string waluta;

        /// <summary>
        /// Waluta
        /// </summary>
        [StringLength(3)]
        [Display(Name = "Waluta", Order = 12)]
        public string Waluta
        {
            get
            {
                return waluta;
            }
            set
            {
                Validator.TryValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "Waluta"}, results);
                waluta = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object before it
        /// sets the properties.
        /// </summary>
        public CLOferta()
        {
        }

        public CLOferta(CLKomunikatyMCOnline kom) : base(kom)
        {
        }
    }
}
