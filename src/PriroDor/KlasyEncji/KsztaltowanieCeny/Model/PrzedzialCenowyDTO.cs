/*
 * Record of one stored item: an integer id, a text data payload and its last-modified timestamp.
 */
using System;
namespace SelroTro.PriroDor.Models.KsztaltowanieCeny
{
    public class PrzedzialCenowyDTO
    {
        public int przedzial_cenowy_id { get; set; }
        public string data { get; set; }
        public DateTime last_modified { get; set; }
    }
}
