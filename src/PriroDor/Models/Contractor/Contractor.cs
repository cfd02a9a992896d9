/*
 * Contractor record whose properties carry validation attributes from the project's attribute set.
 * Name is not stored; it is read from CommonAddress. The copy constructor copies each settable
 * property, and the address objects are shared by reference rather than duplicated.
 */
using SelroTro.PriroDor.Common.Validation.Attributes;
using SelroTro.PriroDor.Models.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace SelroTro.PriroDor.Models.Contractor
{
    [Serializable]
    public class Contractor
    {
        public int Id { get; set; }

        [NonEmptyOrWhiteSpace]
        public string CyvedorNumber { get; set; }
        
        [NonEmptyOrWhiteSpace]
        public string FiksNumber { get; set; }

        [MaxLenght(120)]
        [XmlIgnore]
        public string Name { get
            {
                if(CommonAddress == null)
                { return null; }

                return CommonAddress.Name;
            } }

        [MaxLenght(30)]
        [NonEmptyOrWhiteSpace]
        public string ShortName { get; set; }

        [MaxLenght(15)]
        public string NIP { get; set; }

        [Required()]
        public AddressBase CommonAddress { get; set; }

        public AddressBase InvoiceAddress { get; set; }

        public AddressBase DeliveryAddress { get; set; }

        [Email]
        [MaxLenght(125)]
        [NonEmptyOrWhiteSpace]
        public string Email { get; set; }

        [MaxLenght(100)]
        public string MainPhoneNumber { get; set; }

        [MaxLenght(1)]
        public string Document { get; set; }

        public Contractor()
        {
            
        }

        public Contractor(Contractor other)
        {
            // A null source leaves every property at its default instead of throwing.
            if(other == null)
            { return; }
            this.Id = other.Id;
            this.CyvedorNumber= other.CyvedorNumber;
            this.FiksNumber = other.FiksNumber;
            this.ShortName = other.ShortName;
            this.NIP = other.NIP;
            // The address references are copied, not cloned, so editing an address through the
            // copy also changes the original contractor's address.
            this.CommonAddress = other.CommonAddress;
            this.InvoiceAddress = other.InvoiceAddress;
            this.DeliveryAddress= other.DeliveryAddress;
            this.Email = other.Email;
            this.MainPhoneNumber= other.MainPhoneNumber;
            this.Document = other.Document;
        }

    }
}
