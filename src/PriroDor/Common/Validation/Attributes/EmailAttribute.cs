/*
 * Checks e-mail addresses by passing each value to one EmailAddressAttribute instance, which is
 * created once for each attribute object and reused.
 */
using System.ComponentModel.DataAnnotations;

namespace SelroTro.PriroDor.Common.Validation.Attributes
{
    /// <summary>
    ///  Adres e-mail.
    /// </summary>
    public class EmailAttribute : ValidationAttribute
    {
        private readonly EmailAddressAttribute email = new EmailAddressAttribute();

        public override bool IsValid(object value)
        {
            return email.IsValid(value);
        }
    }
}
