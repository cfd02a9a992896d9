/*
 * Passes the length limit unchanged to MaxLengthAttribute, so this attribute validates exactly as
 * the framework attribute does.
 */
using System.ComponentModel.DataAnnotations;

namespace SelroTro.PriroDor.Common.Validation.Attributes
{
    /// <summary>
    ///  Maksymalna liczba znaków tekstu.
    /// </summary>
    public class MaxLenghtAttribute : MaxLengthAttribute
    {
        public MaxLenghtAttribute(int length)
            : base(length)
        {
        }
    }
}
