using System;

namespace SelroTro.PriroDor.Common.Validation.Attributes
{
    /// <summary>
    ///  Oznacza pole, które obecnie nie jest w pełni wspierane. Niczego nie sprawdza.
    /// </summary>
    public class CurrentlyNotFullySupportedAttribute : Attribute
    {
        public string Message { get; private set; }

        /// <summary>
        /// The message is only stored. This attribute is not a ValidationAttribute and never fails
        /// validation.
        /// </summary>
        public CurrentlyNotFullySupportedAttribute(string message)
        {
            this.Message = message;
        }
    }
}
