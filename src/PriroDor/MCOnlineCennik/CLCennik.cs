/*
 * Describes one price-list row, which the XML serializer names "artykul_cennik". Each Display
 * attribute gives the column header and its position for the schema that the base class builds by
 * reflection. Every property setter runs Validator.ValidateProperty against that property's own
 * attributes before storing, so a value that breaks Required or StringLength throws a
 * ValidationException and the field keeps its old value. The full constructor writes the backing
 * fields directly and skips these checks.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Xml.Serialization;

namespace SelroTro.PriroDor.MCOnlineCennik
{

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    [XmlType(TypeName = "artykul_cennik")]
    public class CLCennik : CLBazaCennikOferta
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
                // StringLength(3) makes "ABCD" throw. Required rejects null and, by default, an
                // empty or whitespace-only string, so an empty CSV field for this column throws as
                // well.
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "Prefiks"});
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
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "Indeks"});
                this.indeks = value;
            }
        }

        private decimal cenaNetto;

        /// <summary>
        /// Cena netto
        /// </summary>
        [Required]
        [Display(Name = "Cena netto", Order = 6)]
        public decimal CenaNetto
        {
            get
            {
                return this.cenaNetto;
            }
            set
            {
                // Required cannot fail for a decimal, since it only rejects null or empty strings,
                // so this check always passes for any number.
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "CenaNetto"});
                this.cenaNetto = value;
            }
        }

        private decimal stawkaVat;

        /// <summary>
        /// Stawka vat
        /// </summary>
        [Required]
        [Display(Name = "Stawka vat", Order = 8)]
        public decimal StawkaVat
        {
            get
            {
                return this.stawkaVat;
            }
            set
            {
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "StawkaVat"});
                this.stawkaVat = value;
            }
        }

        private string waluta;

        /// <summary>
        /// Waluta
        /// </summary>
        [Required]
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
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "Waluta"});
                waluta = value;
            }
        }

        private decimal kaucja;

        /// <summary>
        /// Kaucja netto
        /// </summary>
        [Required]
        [Display(Name = "Kaucja netto", Order = 13)]
        public decimal Kaucja
        {
            get
            {
                return kaucja;
            }
            set
            {
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = "Kaucja" });
                kaucja = value;
            }
        }

        private string _czyNiezwracalny;

        /// <summary>
        /// NZW 
        /// </summary>
        [Required]
        [Display(Name = "NZW", Order = 14)]
        public string czyNiezwracalny
        {
            get
            {
                return this._czyNiezwracalny;
            }
            set
            {
                // Required applies to this string too, so an empty NZW field throws.
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "czyNiezwracalny"});
                this._czyNiezwracalny = value;
            }
        }

        private string nr_motonet_zastepnika;
        /// <summary>
        /// Nr. motonet zastepnika
        /// </summary>
        [StringLength(40)]
        [Display(Name = "Nr motonet zastepnika", Order = 15)]
        public string NR_MOTONET_ZASTEPNIKA
        {
            get
            {
                return nr_motonet_zastepnika;
            }
            set
            {
                // Without Required, null or empty is allowed here. Only a length above 40 throws.
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) {MemberName = "NR_MOTONET_ZASTEPNIKA"});
                nr_motonet_zastepnika = value;
            }
        }

        public CLCennik()
        {
        }

        public CLCennik(CLKomunikatyMCOnline kom) : base(kom)
        {
        }

        /// <summary>
        /// Assigns fields rather than properties, so these values are stored without running any
        /// validation.
        /// </summary>
        public CLCennik(string prefiks, string indeks, decimal cenaNetto, decimal stawkaVat, string waluta, decimal kaucja, string nzw, string nrMotonetZastepnika, CLKomunikatyMCOnline kom) : base(kom)
        {
            this.prefiks = prefiks;
            this.indeks = indeks;
            this.cenaNetto = cenaNetto;
            this.stawkaVat = stawkaVat;
            this.waluta = waluta;
            this.kaucja = kaucja;
            this._czyNiezwracalny = nzw;
            this.nr_motonet_zastepnika = nrMotonetZastepnika;
        }
    }
}
