/*
 * Data holder for one range: an integer id, a Data string, decimal MinValue and MaxValue bounds
 * and a last-modified timestamp, with no checks between the bounds.
 */
using System;

namespace SelroTro.PriroDor.Models.KsztaltowanieCeny
{
    public class DiscountRangeDTO
    {
        public int Id { get; set; }
        public string Data { get; set; }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public DateTime LastModified { get; set; }

    }
}
