using System.ComponentModel.DataAnnotations;

namespace SelroTro.PriroDor.Common.Validation.Attributes
{
    /// <summary>
    ///  Podany tekst nie może być pusty ani składać się z samych białych znaków (brak wartości sprawdza [Required]).
    /// </summary>
    public class NonEmptyOrWhiteSpaceAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            // Null passes and is left to [Required]; "" and "   " both fail.
            return value == null || !string.IsNullOrWhiteSpace(value.ToString());
        }
    }
}
