/*
 * A pair of DateTime bounds for a filter; a bound that is never set keeps DateTime.MinValue.
 */
using System;

namespace SelroTro.PriroDor.Models.KsztaltowanieCeny
{
    public class KsztaltowanieCenyHistoryFilters
    {
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }
}
