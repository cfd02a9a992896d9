/*
 * Stored form of an address: it adds a row Id, the owning contractor's id and an AddressType to
 * AddressBase. AddressTypeStr converts that type to and from a single letter, and ToString renders
 * the fields as aligned label lines.
 */
using System;
using System.Text;

namespace SelroTro.PriroDor.Models.Entities
{
    [Serializable]
    public class AddressDB : AddressBase
    {
        public int Id { get; set; }

        /// <summary>
        /// ID Kontrahenta
        /// </summary>
        public int Contractor_Id { get; set; }

        public char AddressTypeStr
        {
            get
            {
                return AddressType.ToString()[0];
            }
            set
            {
                switch (value)
                {
                    case 'C':
                    case 'c':
                        this.AddressType = AddressType.Common;
                        break;
                    case 'D':
                    case 'd':
                        this.AddressType = AddressType.Delivery;
                        break;
                    case 'I':
                    case 'i':
                        this.AddressType = AddressType.Invoice;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Defaults to Common, so an address whose type was never set, or was set only with
        /// unrecognised letters, counts as Common.
        /// </summary>
        public AddressType AddressType { get; set; } = AddressType.Common;

        public AddressDB() : base()
        {

        }

        /// <summary>
        /// Copies only the base fields. Id, Contractor_Id and AddressType keep their defaults (0, 0
        /// and Common) and must be assigned separately where they matter.
        /// </summary>
        public AddressDB(AddressBase baseAddress) : base()
        {
            if (baseAddress == null)
            { return; }
            this.Name = baseAddress.Name;
            this.StreetName = baseAddress.StreetName;
            this.BuildingNumber = baseAddress.BuildingNumber;
            this.FlatNumber = baseAddress.FlatNumber;
            this.City = baseAddress.City;
            this.PostCode = baseAddress.PostCode;
            this.CountryCode = baseAddress.CountryCode;
            this.PhoneNumber = baseAddress.PhoneNumber;
        }

        /// <summary>
        /// Produces one padded label line per field. FlatNumber and Country are not included, and a
        /// null string field prints as nothing after its label.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("Id              : {0} ", this.Id));
            sb.AppendLine(string.Format("Contractor_ID   : {0} ", this.Contractor_Id));
            sb.AppendLine(string.Format("AddressType     : {0} ", this.AddressType));
            sb.AppendLine("Name            : " + this.Name + " ");
            sb.AppendLine("StreetName      : " + this.StreetName + " ");
            sb.AppendLine("BuildingNumber  : " + this.BuildingNumber + " ");
            sb.AppendLine("City            : " + this.City + " ");
            sb.AppendLine("PostCode        : " + this.PostCode + " ");
            sb.AppendLine("CountryCode     : " + this.CountryCode + " ");
            sb.AppendLine("PhoneNumber     : " + this.PhoneNumber + " ");
            return sb.ToString();
        }
    }
}
