/*
 * Links an ArticleID with integer DiscountGroup, PriceIntervals, Rotation and SubGroup values.
 * Nothing is validated, and any value left unset stays zero.
 */
namespace SelroTro.PriroDor.Models.KsztaltowanieCeny
{
    public class GrupaArtykulDTO
    {
        public int ID { get; set; }
        public int ArticleID { get; set; }
        public int DiscountGroup { get; set; }
        public int PriceIntervals { get; set; }
        public int Rotation { get; set; }
        public int SubGroup { get; set; }
    }
}
