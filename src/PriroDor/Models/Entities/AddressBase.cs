/*
 * Postal address with a name and a phone number. Its string properties carry length and non-empty
 * attributes for the project's validation. It can be built empty, copied from an AddressDB, or
 * built from separate strings; in the last case, blank input becomes null. AddressDB derives from
 * this class and adds storage identity and an address type.
 */
using SelroTro.PriroDor.Common;
using SelroTro.PriroDor.Common.Validation.Attributes;
using System;

namespace SelroTro.PriroDor.Models.Entities
{
    /// <summary>
    /// Bazowa klasa Adresu nazwa, adres itp.
    /// </summary>
    [Serializable]
    public class AddressBase
    {
        /// <summary>
        /// pełna nazwa - firmy lub osoby.
        /// </summary>
        [MaxLenght(125)]
        [NonEmptyOrWhiteSpace]
        public string Name { get; set; }
        
        /// <summary>
        /// Written with the fully qualified attribute names. These resolve to the same MaxLenght
        /// and NonEmptyOrWhiteSpace types used unqualified elsewhere in the class, through the
        /// SelroTro.PriroDor.Common.Validation.Attributes namespace.
        /// </summary>
        [Common.Validation.Attributes.MaxLenght(55)]
        [Common.Validation.Attributes.NonEmptyOrWhiteSpace]
        /// <summary>
        /// Nazwa ulicy w adresie.
        /// </summary>
        public string StreetName { get; set; }

        /// <summary>
        /// Numer domu.
        /// </summary>
        [MaxLenght(10)]
        [CurrentlyNotFullySupported("Pole obecnie nie w pełni wspierane - do wykorzystania w przyszłości")]
        public string BuildingNumber { get; set; }

        /// <summary>
        /// Numer mieszkania.
        /// </summary>
        [CurrentlyNotFullySupported("Pole obecnie nie w pełni wspierane - do wykorzystania w przyszłości")]
        [MaxLenght(10)]
        public string FlatNumber { get; set; }

        /// <summary>
        /// City carries only a length limit, so unlike PostCode and CountryCode it has no non-empty
        /// rule.
        /// </summary>
        [Common.Validation.Attributes.MaxLenght(35)]
        /// <summary>
        /// Miasto w adresie
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Kod pocztowy.
        /// </summary>
        [MaxLenght(12)]
        [NonEmptyOrWhiteSpace]
        public string PostCode { get; set; }

        /// <summary>
        /// Skrót nazwy kraju - do umieszczenia razem z kodem pocztowym
        /// </summary>
        [MaxLenght(3)]
        [NonEmptyOrWhiteSpace]
        public string CountryCode { get; set; }

        /// <summary>
        /// Kraj
        /// </summary>
        [MaxLenght(50)]
        public string Country { get; set; }
        /// <summary>
        /// Numer telefonu.
        /// </summary>
        [MaxLenght(100)]
        public string PhoneNumber { get; set; }


        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public AddressBase()
        {

        }

        /// <summary>
        /// Copies the address fields from an AddressDB, and a null argument yields an empty
        /// address. Country is taken by none of the constructors and can be set only through its
        /// property.
        /// </summary>
        public AddressBase( AddressDB addressDB )
        {
            if(addressDB == null)
            { return; }
            // Values are copied as they are, without the blank-to-null conversion that the string
            // constructor applies.
            this.Name = addressDB.Name;
            this.StreetName = addressDB.StreetName;
            this.BuildingNumber = addressDB.BuildingNumber;
            this.FlatNumber = addressDB.FlatNumber;
            this.City = addressDB.City;
            this.PostCode = addressDB.PostCode;
            this.CountryCode = addressDB.CountryCode;
            this.PhoneNumber = addressDB.PhoneNumber;
        }

        /// <summary>
        /// Each empty or whitespace-only argument is stored as null, and other text is kept
        /// unchanged. For example, a postCode of "  " gives a PostCode of null, while " 00-950"
        /// keeps its leading space.
        /// </summary>
        public AddressBase( string name, string streetName, string buildingNumber, string flatNumber, string city, string postCode, string countryCode, string phoneNumber) 
        {
            this.Name = !string.IsNullOrWhiteSpace(name) ? name : null;
            this.StreetName = !string.IsNullOrWhiteSpace(streetName) ? streetName : null;
            this.BuildingNumber = !string.IsNullOrWhiteSpace(buildingNumber) ? buildingNumber : null;
            this.FlatNumber = !string.IsNullOrWhiteSpace(flatNumber) ? flatNumber : null;
            this.City = !string.IsNullOrWhiteSpace(city) ? city : null;
            this.PostCode = !string.IsNullOrWhiteSpace(postCode) ? postCode : null;
            this.CountryCode = !string.IsNullOrWhiteSpace(countryCode) ? countryCode : null;
            this.PhoneNumber = !string.IsNullOrWhiteSpace(phoneNumber) ? phoneNumber : null;

        }

    }
}
